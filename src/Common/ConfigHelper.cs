/*
 * Exposes on/off switches read from the service's app settings. Each property getter reads its key
 * again on every access, trims and upper-cases the text, and treats only YES, 1, TRUE or ON as
 * true, so " on " is true while "2" or "enabled" is false. A missing key gives false for every
 * switch except UseCataloguesTimestamps, which defaults to true. The static fields only hold the
 * last text read; no getter consults an earlier value.
 */
using System;

namespace cyteTra.Common
{
    public static class ConfigHelper
    {
        static string _local;
        static string _useCataloguesTimestamps;
        static string _useOneInstanceApplication;
        static string _useUnloadStaticLists;
        static string _useSecurityContext;

        /// <summary>
        /// Reads UseSecurityContext once at type initialization; the UseSecurityContext getter
        /// reloads the field on every call, so this early value is replaced on first access.
        /// </summary>
        static ConfigHelper()
        {
            _useSecurityContext = Infoworld.Configuration.ConfigurationManager.ServiceAppSettings.Get("UseSecurityContext");
            if (_useSecurityContext != null)
            {
                _useSecurityContext = _useSecurityContext.Trim().ToUpper();
            }
        }

        public static bool IsLocalServer
        {
            get
            {
                // A missing key (null) returns false; an empty value also gives false, since ""
                // matches none of the accepted words.
                _local = Infoworld.Configuration.ConfigurationManager.ServiceAppSettings.Get("LocalServer");
                if (_local != null)
                {
                    _local = _local.Trim().ToUpper();
                }

                if (_local == null)
                {
                    return false;
                }
                else
                {
                    // Comparison is exact after trimming and upper-casing, e.g. " Yes " becomes
                    // "YES" and returns true, while "Y" returns false.
                    return _local == "YES" || _local == "1" || _local == "TRUE" || _local == "ON";
                }
            }
        }

        public static bool UseCataloguesTimestamps
        {
            get
            {
                _useCataloguesTimestamps = Infoworld.Configuration.ConfigurationManager.ServiceAppSettings.Get("UseCataloguesTimestamps");
                if (_useCataloguesTimestamps != null)
                {
                    _useCataloguesTimestamps = _useCataloguesTimestamps.Trim().ToUpper();
                }

                // Unlike the other switches, absence means enabled, but a present value that is
                // not recognized, such as "0" or "NO", yields false.
                if (_useCataloguesTimestamps == null)
                {
                    return true;
                }
                else
                {
                    return _useCataloguesTimestamps == "YES" || _useCataloguesTimestamps == "1" || _useCataloguesTimestamps == "TRUE" || _useCataloguesTimestamps == "ON";
                }
            }
        }

        public static bool UseOneInstanceApplication
        {
            get
            {
                _useOneInstanceApplication = Infoworld.Configuration.ConfigurationManager.ServiceAppSettings.Get("UseOneInstanceApplication");
                if (_useOneInstanceApplication != null)
                {
                    _useOneInstanceApplication = _useOneInstanceApplication.Trim().ToUpper();
                }

                if (_useOneInstanceApplication == null)
                {
                    return false;
                }
                else
                {
                    return _useOneInstanceApplication == "YES" || _useOneInstanceApplication == "1" || _useOneInstanceApplication == "TRUE" || _useOneInstanceApplication == "ON";
                }
            }
        }

        public static bool UseUnloadStaticLists
        {
            get
            {
                _useUnloadStaticLists = Infoworld.Configuration.ConfigurationManager.ServiceAppSettings.Get("UseUnloadStaticLists");
                if (_useUnloadStaticLists != null)
                {
                    _useUnloadStaticLists = _useUnloadStaticLists.Trim().ToUpper();
                }

                if (_useUnloadStaticLists == null)
                {
                    return false;
                }
                else
                {
                    return _useUnloadStaticLists == "YES" || _useUnloadStaticLists == "1" || _useUnloadStaticLists == "TRUE" || _useUnloadStaticLists == "ON";
                }
            }
        }

        public static bool UseSecurityContext
        {
            get
            {
                _useSecurityContext = Infoworld.Configuration.ConfigurationManager.ServiceAppSettings.Get("UseSecurityContext");
                if (_useSecurityContext != null)
                {
                    _useSecurityContext = _useSecurityContext.Trim().ToUpper();
                }

                if (_useSecurityContext == null)
                {
                    return false;
                }
                else
                {
                    return _useSecurityContext == "YES" || _useSecurityContext == "1" || _useSecurityContext == "TRUE" || _useSecurityContext == "ON";
                }
            }
        }
    }
}
