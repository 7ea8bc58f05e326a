// Stand-in for the outside Infoworld.Configuration library, which no package registry serves.
// It holds only what ConfigHelper calls: the service's app settings, taken from the
// <appSettings> of the running program's .config file through System.Configuration.ConfigurationManager.
using System.Collections.Specialized;

namespace Infoworld.Configuration
{
    public static class ConfigurationManager
    {
        public static NameValueCollection ServiceAppSettings
        {
            get { return System.Configuration.ConfigurationManager.AppSettings; }
        }
    }
}
