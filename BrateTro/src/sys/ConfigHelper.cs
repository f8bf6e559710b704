/*
 * Reads and writes appSettings in the running program's own configuration file. Each read or write
 * opens the file anew through Open, so UpdateAppConfig works as an insert or an update.
 */
using System;
using System.Configuration;

namespace BrateTro
{
    /// <summary>
    /// 读写应用程序配置文件的 appSettings；每次从文件读取，保存后即可读到新值
    /// </summary>
    public class ConfigHelper
    {
        public static string GetAppConfig(string key)
        {
            KeyValueConfigurationElement setting = Open().AppSettings.Settings[key];
            // A missing key gives null, not an empty string.
            return setting == null ? null : setting.Value;
        }

        public static void UpdateAppConfig(string key, string value)
        {
            Configuration config = Open();
            // Adds the key if it is absent, otherwise overwrites its value.
            if (config.AppSettings.Settings[key] == null)
                config.AppSettings.Settings.Add(key, value);
            else
                config.AppSettings.Settings[key].Value = value;
            // Modified mode writes only the settings that changed.
            config.Save(ConfigurationSaveMode.Modified);
        }

        private static Configuration Open()
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            // Points the map at the configuration file of the current AppDomain;
            // ConfigurationUserLevel.None selects the application-level file, not per-user files.
            map.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }
    }
}
