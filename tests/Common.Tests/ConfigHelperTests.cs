/*
 * Checks how ConfigHelper turns the appSettings of the running test program's config file into
 * on/off switches, rewriting that file before each case.
 */
using System.Configuration;
using Xunit;

namespace cyteTra.Common.Tests
{
    public class ConfigHelperTests
    {
        private static readonly string[] Keys =
        {
            "LocalServer", "UseCataloguesTimestamps", "UseOneInstanceApplication", "UseUnloadStaticLists", "UseSecurityContext"
        };

        private static void SetAll(string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            foreach (string key in Keys)
            {
                // Removing first means Add never meets an existing key, and a null value leaves
                // the key missing altogether.
                config.AppSettings.Settings.Remove(key);
                if (value != null)
                {
                    config.AppSettings.Settings.Add(key, value);
                }
            }
            config.Save();
            // Without the refresh, ConfigurationManager would keep serving the appSettings it had
            // already read instead of the saved file.
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// The cases expect case-insensitive matching and trimmed spaces, with YES, 1, true and On
        /// all reading as true.
        /// </summary>
        [Theory]
        [InlineData("YES", true)]
        [InlineData(" 1 ", true)]
        [InlineData("true", true)]
        [InlineData("On", true)]
        [InlineData("off", false)]
        public void ReadsEachSwitchFromTheAppSettings(string value, bool expected)
        {
            SetAll(value);

            Assert.Equal(expected, ConfigHelper.IsLocalServer);
            Assert.Equal(expected, ConfigHelper.UseCataloguesTimestamps);
            Assert.Equal(expected, ConfigHelper.UseOneInstanceApplication);
            Assert.Equal(expected, ConfigHelper.UseUnloadStaticLists);
            Assert.Equal(expected, ConfigHelper.UseSecurityContext);
        }

        [Fact]
        public void MissingSwitchIsFalseButCataloguesTimestampsIsTrue()
        {
            // With every key removed, all switches default to false except
            // UseCataloguesTimestamps, which defaults to true.
            SetAll(null);

            Assert.False(ConfigHelper.IsLocalServer);
            Assert.True(ConfigHelper.UseCataloguesTimestamps);
            Assert.False(ConfigHelper.UseOneInstanceApplication);
            Assert.False(ConfigHelper.UseUnloadStaticLists);
            Assert.False(ConfigHelper.UseSecurityContext);
        }
    }
}
