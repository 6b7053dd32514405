using System;
using System.Configuration;
using System.Reflection;

namespace ValriNor
{
    static class AppOptionsandSettingsForConsoleMemory
    {
        // The data sets ticked in DataSelection, as ",a,b", for Program.MakeCallAndUpdate.
        public static string OptionsSelected = "";

        public static void WriteOptionsSelected(string options)
        {
            OptionsSelected = options;
        }

        /// <summary>
        /// Adds or updates the key in the configuration file that ConfigurationManager.AppSettings
        /// reads, saves it, and makes the new value readable at once.
        /// </summary>
        public static void AddOrUpdateAppSettings(string key, string value)
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            var configFile = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            var settings = configFile.AppSettings.Settings;
            if (settings[key] == null)
            {
                settings.Add(key, value);
            }
            else
            {
                settings[key].Value = value;
            }
            configFile.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection(configFile.AppSettings.SectionInformation.Name);
            // Mono's client configuration system keeps the configuration it opened first and its
            // RefreshSection does nothing: drop that cached configuration so it is read again.
            var configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            configSystem?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(configSystem, null);
        }
    }
}
