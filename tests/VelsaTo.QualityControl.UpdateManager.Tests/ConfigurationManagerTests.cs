/*
 * Checks that ConfigurationManager keeps user settings in isolated storage on top of the
 * assembly's app settings. A module initializer redirects the configuration file and HOME before
 * any test runs. Each test starts with the Channel and Removed user keys cleared and saved. Writes
 * are checked both in the same instance and through new instances, which see only what was saved.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Runtime.CompilerServices;
using Xunit;

namespace VelsaTo.QualityControl.UpdateManager.Tests
{
    internal static class TestEnvironment
    {
        // dotnet test reads testhost.dll.config, and isolated storage writes under $HOME: point
        // both at this test run's own places before the first read.
        [ModuleInitializer]
        internal static void Prepare()
        {
            // Uses the .config next to this test assembly in place of the test host's.
            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", typeof(TestEnvironment).Assembly.Location + ".config");
            // A new GUID for each run gives an empty isolated store, so settings from earlier runs
            // cannot leak in.
            string home = Path.Combine(Path.GetTempPath(), "update-manager-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, ".local", "share"));
        }
    }

    // One class, so the tests that share the isolated storage file never run in parallel.
    public class ConfigurationManagerTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this clearing runs before every test.
        /// </summary>
        public ConfigurationManagerTests()
        {
            ConfigurationManager clean = new ConfigurationManager();
            clean.RemoveUserSetting("Channel");
            clean.RemoveUserSetting("Removed");
            clean.SaveUserSettings();
        }

        [Fact]
        public void UserSettingSavedAndLoadedInNewInstance()
        {
            ConfigurationManager writer = new ConfigurationManager();
            writer.WriteUserSettingAsString("Channel", "beta");
            // The second write replaces the first; only the last value is saved.
            writer.WriteUserSettingAsString("Channel", "nightly");
            Assert.True(writer.SaveUserSettings());

            ConfigurationManager reader = new ConfigurationManager();
            Assert.Equal("nightly", reader.GetSettingAsString("Channel"));
            // Server has no user value, so it is read from the app settings file.
            Assert.Equal("machine-server", reader.GetSettingAsString("Server"));
        }

        [Fact]
        public void UserValueShadowsAppSettingsUntilRemoved()
        {
            ConfigurationManager manager = new ConfigurationManager();
            // stable is the app-settings value, seen while no user value exists.
            Assert.Equal("stable", manager.GetSettingAsString("Channel"));
            manager.WriteUserSettingAsString("Channel", "beta");
            Assert.Equal("beta", manager.GetSettingAsString("Channel"));
            // Removal takes effect in memory at once; no save is needed for the fallback to
            // return.
            manager.RemoveUserSetting("Channel");
            Assert.Equal("stable", manager.GetSettingAsString("Channel"));
        }

        [Fact]
        public void RemovedKeyIsGoneFromDiskAfterSave()
        {
            ConfigurationManager first = new ConfigurationManager();
            first.WriteUserSettingAsString("Removed", "x");
            first.SaveUserSettings();
            ConfigurationManager second = new ConfigurationManager();
            second.RemoveUserSetting("Removed");
            second.SaveUserSettings();

            // Checked both through a new instance and in the raw config.xml, so the key must be
            // dropped from the file and not just hidden.
            Assert.Null(new ConfigurationManager().GetSettingAsString("Removed"));
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain())
            using (StreamReader file = new StreamReader(store.OpenFile("config.xml", FileMode.Open)))
            {
                Assert.DoesNotContain("Removed", file.ReadToEnd());
            }
        }

        [Theory]
        [InlineData("Nothing")]
        [InlineData("Missing")]
        public void NoneAndMissingKeyGiveNull(string key)
        {
            // Both keys must read as null rather than throw or give an empty string.
            Assert.Null(new ConfigurationManager().GetSettingAsString(key));
        }
    }
}
