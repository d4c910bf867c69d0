/*
 * Reads and writes the database user name and password kept under the ODBC header of an INI file
 * that is stored as bytes in a system configuration section. The constructor looks up that
 * section's locator. If one is found, it copies the bytes to a temporary INI file, reads both
 * values and deletes the file. Setting either property raises its update flag. SaveChangesCore
 * then repeats the byte-to-file round trip, writes both values back, stores the new bytes on the
 * same locator and deletes the temporary file again.
 */
using System;
using BrariVan.Core.Configuration;
using BrariVan.Utility.Common;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// This class abstracts the data for the legacy configuration (brarivan.cfg).
    /// </summary>
    public class LegacyConfiguration : ConfigurationDataHandler
    {
        /// <summary>
        /// Key passed to the locator factory; when no locator is found, neither loading nor saving
        /// touches the INI data.
        /// </summary>
        private static readonly string ConfigurationLocatorKey = "BrariVanConfig";
        private static readonly string LegacyConfigurationFileName = "Brarivan.cfg";
        /// <summary>
        /// Despite its name, this is the INI header under which both the password and the user name
        /// are read and written.
        /// </summary>
        private static readonly string DBPasswordHeaderKey = "ODBC";
        private static readonly string DBPasswordKey = "BRARIVAN_PASSWORD";
        private static readonly string DBUserKey = "BRARIVAN_USER";


        private ConfigurationLocator _sharePathConfigLocator;
        private string _dbPassword;
        private string _dbUserName;

        /// <summary>
        /// Gets/sets the database password.
        /// </summary>
        public string DBPassword
        {
            get { return _dbPassword; }
            set
            {
                _dbPassword = value;
                // The flag is raised on every assignment, even when the value is unchanged, so
                // assigning the loaded value back still leads to a save.
                ConfigurationUpdateFlags[DBPasswordKey] = true;
            }
        }

        /// <summary>
        /// Gets/sets the database user name.
        /// </summary>
        public string DBUser
        {
            get { return _dbUserName; }
            set
            {
                _dbUserName = value;
                ConfigurationUpdateFlags[DBUserKey] = true;
            }
        }

        /// <summary>
        /// Creates a new LegacyConfiguration instance.
        /// </summary>
        public LegacyConfiguration()
            : base(string.Empty)
        {
            // A null locator skips loading, so both credentials keep their null defaults.
            _sharePathConfigLocator = ConfigurationLocatorFactory.GetSystemConfigurationLocator(LegacyConfiguration.ConfigurationLocatorKey);
            if (_sharePathConfigLocator != null)
                LoadSharePathConfiguration();
        }

        /// <summary>
        /// Loads the path for the file share.
        /// </summary>
        private void LoadSharePathConfiguration()
        {
            using (Configuration configuration = ConfigurationFactory.GetInstance())
            {
                ConfigurationSection rootSection = configuration.GetRootSection(_sharePathConfigLocator);
                if (rootSection != null)
                {
                    // The content bytes are written to a temporary file named after the legacy
                    // file so the INI reader can parse them; the finally block removes it even if
                    // a read throws.
                    INIWrapper config = INIHandler.ConvertByteArrayToFile(LegacyConfigurationFileName, rootSection.ConfigurationData.Content);

                    try
                    {
                        this._dbPassword = config.GetINIValue(DBPasswordHeaderKey, DBPasswordKey);
                        this._dbUserName = config.GetINIValue(DBPasswordHeaderKey, DBUserKey);
                    }
                    finally
                    {
                        if (config != null)
                            config.DeleteTemporaryINIFile();
                    }
                }
            }
        }


        /// <summary>
        /// Writes the legacy configuration data to the configuration.
        /// </summary>
        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {
            // Nothing is written unless one of the credential properties was set after loading,
            // nor, as in loading, when there is no locator or root section.
            if ((ConfigurationUpdateFlags[DBPasswordKey] || ConfigurationUpdateFlags[DBUserKey]) && _sharePathConfigLocator != null)
            {
                using (Configuration configuration = ConfigurationFactory.GetInstance())
                {
                    ConfigurationSection rootSection = configuration.GetRootSection(_sharePathConfigLocator);
                    if (rootSection == null)
                        return;
                    INIWrapper config = INIHandler.ConvertByteArrayToFile(LegacyConfigurationFileName, rootSection.ConfigurationData.Content);

                    try
                    {
                        // Both values are written whenever either flag is set, so the property
                        // that was not assigned is written back with the value read at load.
                        config.WriteINIValue(DBPasswordHeaderKey, DBPasswordKey, this.DBPassword);
                        config.WriteINIValue(DBPasswordHeaderKey, DBUserKey, this.DBUser);

                        // The edited temporary file is read back into bytes before the section is
                        // stored; editing the file alone would not change the stored
                        // configuration.
                        rootSection.ConfigurationData.Content = INIHandler.ConvertINIFileToByteArray(config);

                        configuration.SetSection(_sharePathConfigLocator, rootSection);
                    }
                    finally
                    {
                        if (config != null)
                            config.DeleteTemporaryINIFile();
                    }
                }
            }
        }

        /// <summary>
        /// Not supported for this type.
        /// </summary>
        public override ConfigurationDataHandler GetDefaultValues()
        {
            // Callers asking this handler for default values always get NotSupportedException.
            throw new NotSupportedException("The method or operation is not implemented for this type.");
        }
    }
}
