/*
 * Edits the Lotus Notes server, user name and password, which are kept in the "Notes" section of
 * the INI text behind the system locator "MonitorConfig". That is the same locator
 * CheckUpdatesConfiguration uses. The constructor loads the values when the locator exists,
 * decrypting the stored password, and then creates the helper that carries out IEditableObject.
 * Setters compare with ValueUtility.AreValuesEqual and, on a change, flag the key and raise
 * PropertyChanged. SaveChangesCore writes only the flagged keys, encrypting the password, and
 * packs the INI text back into the section.
 */
using System;
using System.ComponentModel;
using BrariVan.Core.Configuration;
using BrariVan.Utility.Common;
using BrariVan.Utility.Encryption;

namespace BrariVan.Business.Administration
{
    public class LotusEmailConfiguration : ConfigurationDataHandler, IEditableObject, INotifyPropertyChanged
    {
        /// <summary>
        /// BeginEdit, CancelEdit and EndEdit all delegate to this helper, which is created at the
        /// end of the constructor, after the values are loaded.
        /// </summary>
        protected WrapperClassEditableObjectHelper _editableObjectHelper;
        private static readonly string SectionName = "Notes";
        private const string LotusServerKey = "NotesServer";
        private const string LotusUserNameKey = "NotesUserName";
        private const string LotusPasswordKey = "NotesPassword";

        private static readonly string LotusEmailSettingsLocatorKey = "MonitorConfig";
        /// <summary>
        /// Name of the temporary file used while the section bytes are handled as an INI file.
        /// </summary>
        private static readonly string LotusEmailSettingsFile = "timonitor.ini";

        private ConfigurationLocator _lotusEmailSettingsLocator;
        private string _lotusServer;
        private string _lotusUserName;
        /// <summary>
        /// Held decrypted in memory; it is encrypted only when written to the INI text.
        /// </summary>
        private string _lotusPassword;

        /// <summary>
        /// Gets or sets Lotus Server.
        /// </summary>
        public  string LotusServer
        {
            get
            {
                return _lotusServer;
            }
            set
            {
                // When the value is unchanged, no flag is set and no PropertyChanged event is
                // raised.
                if (!ValueUtility.AreValuesEqual(_lotusServer, value))
                {
                    _lotusServer = value;
                    this.ConfigurationUpdateFlags[LotusServerKey] = true;
                    NotifyPropertyChanged("LotusServer");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Lotus User Name (but not the password).
        /// </summary>
        public string LotusUserName
        {
            get
            {
                return _lotusUserName;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(_lotusUserName, value))
                {
                    _lotusUserName = value;
                    this.ConfigurationUpdateFlags[LotusUserNameKey] = true;
                    NotifyPropertyChanged("LotusUserName");
                }
            }
        }

        /// <summary>
        /// Gets or sets the Lotus Password.
        /// </summary>
        public string LotusPassword
        {
            get
            {
                return _lotusPassword;
            }
            set
            {
                if (!ValueUtility.AreValuesEqual(_lotusPassword, value))
                {
                    _lotusPassword = value;
                    this.ConfigurationUpdateFlags[LotusPasswordKey] = true;
                    NotifyPropertyChanged("LotusPassword");
                }
            }
        }

        /// <summary>
        /// If the locator is not found, the three fields stay null, but the editable-object helper
        /// is still created.
        /// </summary>
        internal LotusEmailConfiguration()
            : base(typeof(Administration).Namespace)
        {
            _lotusEmailSettingsLocator = ConfigurationLocatorFactory.GetSystemConfigurationLocator(LotusEmailSettingsLocatorKey);
            if (_lotusEmailSettingsLocator != null)
            {
                LoadLotusEmailConfiguration();
            }
            _editableObjectHelper = new WrapperClassEditableObjectHelper(this);
        }

        private void LoadLotusEmailConfiguration()
        {
            using (BrariVan.Core.Configuration.Configuration configuration = ConfigurationFactory.GetInstance())
            {
                ConfigurationSection configSection = configuration.GetRootSection(_lotusEmailSettingsLocator);

                if (configSection != null)
                {
                    // The section bytes are written to a temporary file so the INI helper can read
                    // them; the finally block deletes the file.
                    INIWrapper iniWrapper = INIHandler.ConvertByteArrayToFile(LotusEmailSettingsFile, configSection.ConfigurationData.Content);

                    try
                    {
                        _lotusServer = iniWrapper.GetINIValue(SectionName, LotusServerKey);
                        _lotusUserName = iniWrapper.GetINIValue(SectionName, LotusUserNameKey);
                        // The stored password is encrypted text and is decrypted here before it is
                        // kept in the field.
                        _lotusPassword = ComponentEncryption.DecryptData(iniWrapper.GetINIValue(SectionName, LotusPasswordKey));
                    }
                    finally
                    {
                        if (iniWrapper != null)
                            iniWrapper.DeleteTemporaryINIFile();
                    }
                }
            }
        }

        #region IEditableObject Members

        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }

        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();
        }

        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when there are subscribers; the argument is the property name.
        /// </summary>
        private void NotifyPropertyChanged(string eventInformation)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(eventInformation));
            }
        }

        #endregion
        /// <summary>
        /// A BrariVan-specific method that allows this configuration to save itself.  Changes to the database
        /// immediately sent to the appropriate monitor.ini file.
        /// </summary>
        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {
            // Uses the locator section; the latestComponentRootSection argument is ignored.
            using (BrariVan.Core.Configuration.Configuration configuration = ConfigurationFactory.GetInstance())
            {
                ConfigurationSection configSection = configuration.GetRootSection(_lotusEmailSettingsLocator);

                if (configSection != null)
                {
                    // The current section content is reloaded, so keys that are not flagged keep
                    // whatever is stored now.
                    INIWrapper iniWrapper = INIHandler.ConvertByteArrayToFile(LotusEmailSettingsFile, configSection.ConfigurationData.Content);

                    try
                    {
                        if (this.ConfigurationUpdateFlags[LotusServerKey])
                        {
                            iniWrapper.WriteINIValue(SectionName, LotusServerKey, this.LotusServer);
                        }
                        if (this.ConfigurationUpdateFlags[LotusUserNameKey])
                        {
                            iniWrapper.WriteINIValue(SectionName, LotusUserNameKey, this.LotusUserName);
                        }
                        if (this.ConfigurationUpdateFlags[LotusPasswordKey])
                        {
                            // The password is encrypted on write, mirroring DecryptData on load.
                            iniWrapper.WriteINIValue(SectionName, LotusPasswordKey, ComponentEncryption.EncryptData(this.LotusPassword));
                        }

                        // The edits exist only in the temporary file until this line packs them
                        // back into the section.
                        configSection.ConfigurationData.Content = INIHandler.ConvertINIFileToByteArray(iniWrapper);
                        configuration.SetSection(_lotusEmailSettingsLocator, configSection);
                    }
                    finally
                    {
                        if (iniWrapper != null)
                            iniWrapper.DeleteTemporaryINIFile();
                    }
                }
            }

        }

        public override ConfigurationDataHandler GetDefaultValues()
        {
            // There is no defaults object; callers get an exception.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
