/*
 * Reads appSettings once from GalviVik.exe.config in the application's base directory, through one
 * shared instance created on first request, and returns values by key. Ordinary keys return their
 * raw string. The DB_INFO key is parsed as a connection string and returned as a DBInfoEntity
 * holding the Server part and the full string.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using Entities.SystemInfoEntities;

namespace ConfigSupport
{
    public class ConfigManager
    {
        private static ConfigManager configuration = null;
        private KeyValueConfigurationCollection settings;

        private ConfigManager()
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GalviVik.exe.config");
            settings = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings;
        }

        public static ConfigManager getConfiguration()
        {
            if (configuration == null)
                configuration = new ConfigManager();
            return configuration;
        }

        public object getConfig(string name)
        {
            // A missing key returns null instead of throwing. Callers must cast the result: a
            // string for ordinary keys, a DBInfoEntity for DB_INFO.
            KeyValueConfigurationElement setting = settings[name];
            if (setting == null)
                return null;
            if (name != "DB_INFO")
                return setting.Value;

            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = setting.Value;
            DBInfoEntity dbInfo = new DBInfoEntity();
            // If the connection string has no Server entry, the builder's indexer throws.
            dbInfo.Server = builder["Server"].ToString();
            dbInfo.ConnectionString = setting.Value;
            return dbInfo;
        }
    }
}
