/*
 * Holds the POP3 and SMTP mail settings kept in an INI file stored as bytes in a system
 * configuration section, along with default ports and timeout choices read from this component's
 * own configuration. The constructor first reads the default ports and the timeout list. Then,
 * when the settings locator is found, it copies the INI bytes to a temporary file and reads each
 * setting, filling in zero ports and timeouts with defaults and calling SaveChanges at once. Each
 * setter acts only on a real change, raising its key's update flag and PropertyChanged.
 * SaveChangesCore writes back just the flagged keys plus three fixed ones, then stores the bytes.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

using BrariVan.Core.Configuration;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using BrariVan.Utility.Encryption;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// This class abstracts the pop3 email configuration for BrariVan.
    /// </summary>
    public class Pop3EmailConfiguration : ConfigurationDataHandler, IEditableObject, INotifyPropertyChanged
    {
        #region Constants
        /// <summary>
        /// Key names inside the InternetMail section of the INI file; TimeoutValue is both the INI
        /// key and the update flag for the timeout.
        /// </summary>
        private const string Pop3PortKey = "Pop3 Port";
        private const string Pop3UseSSLKey = "Pop3 UseSSL";
        private const string SmtpPortKey = "SMTP Port";
        private const string TimeoutValue = "Timeout";
        private const string LeaveMessageKey = "Leave Messages";
        
        /// <summary>
        /// Names used to find the timeout choices in this component's configuration: the
        /// subsection, its list parameter, and the attribute group and attribute names read from
        /// each listed subsection.
        /// </summary>
        private const string TimeoutSection = "ServerTimeout";
        private const string TimeoutValues = "timeoutValues";
        private const string TimeoutId = "Id";
        private const string TimeoutMetadataId = "MetadataId";
        private const string TimeoutValueKey = "valueDetails";
        
        /// <summary>
        /// Subsection and parameter names holding the default ports; the port names are also passed
        /// as PropertyChanged names, since their text equals the Pop3Port and SmtpPort property
        /// names.
        /// </summary>
        private const string ServerPortSection = "ServerPortValues";
        private const string DefaultPop3PortKey = "Pop3Port";
        private const string DefaultSSLPop3PortKey = "SSLPop3Port";
        private const string DefaultSmtpPortKey = "SmtpPort";
        
        /// <summary>
        /// PopServerKey and SmtpServerKey are read, written and flagged; AutomaticLoginKey is only
        /// ever written, always as 1.
        /// </summary>
        private const string PopServerKey = "POP3 Server";
        private const string SmtpServerKey = "SMTP Server";       
        private const string AutomaticLoginKey = "Automatic";       
        #endregion

        #region Fields
        /// <summary>
        /// Created last in the constructor, after every field is loaded; BeginEdit, CancelEdit and
        /// EndEdit only forward to it.
        /// </summary>
        protected WrapperClassEditableObjectHelper _editableObjectHelper;

        private static readonly string SectionName = "InternetMail";
        private static readonly string Pop3EmailSettingsLocatorKey = "MonitorConfig";
        private static readonly string Pop3EmailSettingsFile = "timonitor.ini";

        private ConfigurationLocator _pop3EmailSettingsLocator;
        
        /// <summary>
        /// These stay 0 when the ServerPortValues subsection or one of its parameters is missing or
        /// not a number.
        /// </summary>
        private int _defaultPop3Port;
        private int _defaultSSLPop3Port;
        private int _defaultSmtpPort;

        private int _pop3Port;
        private bool _pop3UseSSL;
        private int _smtpPort;
        private int _serverTimeout;

        /// <summary>
        /// Created on first use by either the loader or TimeoutValuesCollection, so reading it
        /// through that property never gives null.
        /// </summary>
        private EmailServerTimeoutCollection _timeoutValueCollection;
        /// <summary>
        /// Cache for the timeout detail that matches _serverTimeout; null means it is looked up
        /// again on the next read.
        /// </summary>
        private EmailServerTimeout _emailServerTimeout;

        private string _popServer;
        private string _smtpServer;
       
        private string _accountName;
        private static readonly string AccountNameKey = "Account Name";
        
        private string _accountPassword;
        private static readonly string AccountPasswordKey = "Password";

        /// <summary>
        /// Written as 1 on every save; no code in this class reads it back.
        /// </summary>
        private static readonly string RememberPasswordKey = "Remember";
        #endregion

        #region Properties

        /// <summary>
        /// Gets the default pop3 port.
        /// </summary>
        public int DefaultPop3Port
        {
            get { return _defaultPop3Port; }
        }

        /// <summary>
        /// Only exposed; no code in this class uses it to choose a port.
        /// </summary>
        public int DefaultSSLPop3Port
        {
            get { return _defaultSSLPop3Port; }
        }

        /// <summary>
        /// Gets the default smtp port.
        /// </summary>
        public int DefaultSmtpPort
        {
            get { return _defaultSmtpPort; }
        }

        /// <summary>
        /// Gets/sets the pop3 port.
        /// </summary>
        public int Pop3Port
        {
            get { return _pop3Port; }
            set
            {
                // Assigning an equal value changes nothing: no flag is raised and no event fires.
                if (_pop3Port != value)
                {
                    _pop3Port = value;
                    ConfigurationUpdateFlags[Pop3PortKey] = true;
                    // DefaultPop3PortKey holds the text Pop3Port, the property's own name, so
                    // listeners see Pop3Port as changed.
                    NotifyPropertyChanged(DefaultPop3PortKey);
                }
            }
        }

        /// <summary>
        /// Gets/sets the pop3 UseSSL port.
        /// </summary>
        public bool Pop3UseSSL
        {
            get { return _pop3UseSSL; }
            set
            {
                if (_pop3UseSSL != value)
                {
                    _pop3UseSSL = value;
                    ConfigurationUpdateFlags[Pop3UseSSLKey] = true;
                    NotifyPropertyChanged("Pop3UseSSL");
                }
            }
        }

        /// <summary>
        /// Gets/sets the smtp port.
        /// </summary>
        public int SmtpPort
        {
            get { return _smtpPort; }
            set
            {
                if (_smtpPort != value)
                {
                    _smtpPort = value;
                    ConfigurationUpdateFlags[SmtpPortKey] = true;
                    NotifyPropertyChanged(DefaultSmtpPortKey);
                }
            }
        }

        /// <summary>
        /// Gets/sets the Server timeout.
        /// </summary>
        public int ServerTimeoutValue
        {
            get { return _serverTimeout; }
            set
            {
                if (_serverTimeout != value)
                {
                    _serverTimeout = value;
                    // Shares its flag with EmailServerTimeout, and the value written on save comes
                    // from EmailServerTimeout, looked up again for the new value.
                    _emailServerTimeout = null;
                    ConfigurationUpdateFlags[TimeoutValue] = true;
                    NotifyPropertyChanged("ServerTimeoutValue");
                }
            }
        }

        /// <summary>
        /// Gets the TimeoutValuesCollection
        /// </summary>        
        public EmailServerTimeoutCollection TimeoutValuesCollection
        {
            get
            {
                // Creates an empty collection on first read, so callers get an empty list rather
                // than null when no timeout choices were configured.
                if (_timeoutValueCollection == null)
                {
                    _timeoutValueCollection = new EmailServerTimeoutCollection();
                }

                return _timeoutValueCollection;
            }
        }

        /// <summary>
        /// Gets/Sets the Server timeout Detail according to the Server timeout
        /// cud be Email Service or Remote Connection Service.
        /// </summary>
        public EmailServerTimeout EmailServerTimeout
        {
            get 
            {
                if (_emailServerTimeout == null)
                {
                    // Compares the timeout's decimal text with each detail's ServerTimeoutId by
                    // exact string equality, so a timeout of 5 finds Id 5 but not Id 05. With no
                    // match the cache stays null and the lookup repeats on every read.
                    _emailServerTimeout = TimeoutValuesCollection.GetDetailByServerTimeout(ServerTimeoutValue.ToString());
                }
                return _emailServerTimeout;
            }
            set
            {
                // Assigning a detail leaves ServerTimeoutValue unchanged; on save the detail's Id,
                // not the number, is written under Timeout, and the number follows only when the
                // file is loaded again.
                if (!ValueUtility.AreValuesEqual(_emailServerTimeout, value))
                {
                    _emailServerTimeout = value;
                    ConfigurationUpdateFlags[TimeoutValue] = true;
                    NotifyPropertyChanged("EmailServerTimeout");
                }
            }
        }

        /// <summary>
        /// Gets/sets the pop server.
        /// </summary>
        public string PopServer
        {
            get { return _popServer; }
            set
            {
                if (!ValueUtility.AreValuesEqual(_popServer, value))
                {
                    _popServer = value;
                    ConfigurationUpdateFlags[PopServerKey] = true;
                    NotifyPropertyChanged("PopServer");
                }
            }
        }

        /// <summary>
        /// Gets/sets the smtp server.
        /// </summary>
        public string SmtpServer
        {
            get { return _smtpServer; }
            set
            {
                if (!ValueUtility.AreValuesEqual(_smtpServer, value))
                {
                    _smtpServer = value;
                    ConfigurationUpdateFlags[SmtpServerKey] = true;
                    NotifyPropertyChanged("SmtpServer");
                }
            }
        }

        /// <summary>
        /// Gets/sets the account name.
        /// </summary>
        public string AccountName
        {
            get { return _accountName; }
            set
            {
                if (!ValueUtility.AreValuesEqual(_accountName, value))
                {
                    _accountName = value;
                    ConfigurationUpdateFlags[AccountNameKey] = true;
                    NotifyPropertyChanged("AccountName");
                }
            }
        }

        /// <summary>
        /// Gets/sets the account password.
        /// </summary>
        public string AccountPassword
        {
            get { return _accountPassword; }
            set
            {
                if (!ValueUtility.AreValuesEqual(_accountPassword, value))
                {
                    _accountPassword = value;
                    ConfigurationUpdateFlags[AccountPasswordKey] = true;
                    NotifyPropertyChanged("AccountPassword");
                }
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new Pop3EmailConfiguration instance.
        /// </summary>
        internal Pop3EmailConfiguration()
            : base(typeof(Administration).Namespace)
        {
            // Defaults are read first so that the INI loader can substitute them for zero ports.
            this.GetDefaultServerPortValues();

            // Without this locator no INI values are read, so the ports and timeout stay 0, SSL
            // stays false and the strings stay null.
            _pop3EmailSettingsLocator = ConfigurationLocatorFactory.GetSystemConfigurationLocator(Pop3EmailSettingsLocatorKey);

            if (_pop3EmailSettingsLocator != null)
            {
                // The timeout list is loaded before the INI file; the EmailServerTimeout getter
                // looks up the detail for the timeout read from it.
                this.LoadServerTimeoutCollection();
                this.LoadPop3EmailConfiguration();
            }

            _editableObjectHelper = new WrapperClassEditableObjectHelper(this);
        }

        /// <summary>
        /// Loads the pop3 email configuration.
        /// </summary>
        private void LoadPop3EmailConfiguration()
        {
            using (Configuration configuration = ConfigurationFactory.GetInstance())
            {
                ConfigurationSection rootSection = configuration.GetRootSection(_pop3EmailSettingsLocator);
                if (rootSection != null)
                {
                    // The stored bytes are written to a temporary file with this name for the INI
                    // reader; the finally block deletes it even when reading or an early save
                    // throws.
                    INIWrapper config = INIHandler.ConvertByteArrayToFile(Pop3EmailSettingsFile, rootSection.ConfigurationData.Content);

                    try
                    {
                        //Get File Values
                        Int32.TryParse(config.GetINIValue(SectionName, Pop3PortKey), out _pop3Port);
                        // TryParse leaves 0 for a missing or non-numeric value, so both cases fall
                        // back to the default port, which is itself 0 when no default was
                        // configured; the flag is then raised and SaveChanges is called while
                        // still constructing.
                        if (_pop3Port == 0)
                        {
                            //set to the default;
                            _pop3Port = _defaultPop3Port;
                            ConfigurationUpdateFlags[Pop3PortKey] = true;
                            NotifyPropertyChanged(DefaultPop3PortKey);
                            this.SaveChanges();
                        }
                        //Read Boolean value
                        int useSSLValue;
                        // Only the number 1 turns SSL on; 0, a missing key, any other number or
                        // text such as true all read as false.
                        Int32.TryParse(config.GetINIValue(SectionName, Pop3UseSSLKey), out useSSLValue);
                        _pop3UseSSL = useSSLValue == 1;

                        Int32.TryParse(config.GetINIValue(SectionName, SmtpPortKey), out _smtpPort);
                        if (_smtpPort == 0)
                        {
                            //set to the default;
                            _smtpPort = _defaultSmtpPort;
                            ConfigurationUpdateFlags[SmtpPortKey] = true;
                            NotifyPropertyChanged(DefaultSmtpPortKey);
                            this.SaveChanges();
                        }
                        Int32.TryParse(config.GetINIValue(SectionName, TimeoutValue), out _serverTimeout);
                        // Same fallback as the ports, but with 1 as a fixed default: a Timeout of
                        // abc or 0 becomes 1 and is flagged and saved the same way.
                        if (_serverTimeout == 0)
                        {
                            //set to the default;
                            _serverTimeout = 1;
                            ConfigurationUpdateFlags[TimeoutValue] = true;
                            NotifyPropertyChanged("ServerTimeoutValue");
                            this.SaveChanges();
                        }
                        _popServer = config.GetINIValue(SectionName, PopServerKey);
                        _smtpServer = config.GetINIValue(SectionName, SmtpServerKey);
                        _accountName = config.GetINIValue(SectionName, AccountNameKey);
                        // The password is kept encrypted in the file and decrypted here;
                        // SaveChangesCore encrypts it again when writing.
                        _accountPassword = ComponentEncryption.DecryptData(config.GetINIValue(SectionName, AccountPasswordKey));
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
        /// Loads the Server Timeout Value Collection from Configuration.
        /// </summary>
        private void LoadServerTimeoutCollection()
        {
            // find the section
            ConfigurationSection timeoutSection = this.ComponentRootSection.GetSubsection(TimeoutSection);

            if (timeoutSection != null)
            {
                // This is a direct cast, so a parameter of another type throws
                // InvalidCastException rather than giving null.
                ListConfigurationParameter timeoutValues = (ListConfigurationParameter)timeoutSection.GetParameter(TimeoutValues);

                if (timeoutValues != null)
                {
                    // Each string names a further subsection of ServerTimeout that holds one
                    // timeout choice.
                    Collection<String> subSections = timeoutValues.Value;

                    if (_timeoutValueCollection == null)
                    {
                        _timeoutValueCollection = new EmailServerTimeoutCollection();
                    }

                    int metadataId = 0;
                    ConfigurationSection  subsection;
                    string id;
                    EmailServerTimeout detail;
                    foreach (string sectionName in subSections)
                    {
                        subsection = timeoutSection.GetSubsection(sectionName);
                        if (subsection != null)
                        {
                            id = subsection.GetAttributeValue(TimeoutValueKey, TimeoutId);

                            // metadataId is reused across iterations, but TryParse resets it to 0
                            // when the attribute is missing or not a number.
                            Int32.TryParse(subsection.GetAttributeValue(TimeoutValueKey, TimeoutMetadataId),out metadataId);
                            // Entries without an Id are skipped, since the EmailServerTimeout
                            // getter matches on Id.
                            if (!String.IsNullOrEmpty(id))
                            {
                                detail = new EmailServerTimeout(id, metadataId);
                                _timeoutValueCollection.Add(detail);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the default Pop3 and Smtp Port values from the 
        /// Master configuration.
        /// </summary>
        public void GetDefaultServerPortValues()
        {
            // Calling this again re-reads the three defaults without touching the current Pop3Port
            // or SmtpPort values.
            ConfigurationSection serverPortSection = this.ComponentRootSection.GetSubsection(ServerPortSection);

            if (serverPortSection != null)
            {
                Int32.TryParse(serverPortSection.GetStringParameterValue(DefaultPop3PortKey),
                    out this._defaultPop3Port);
                Int32.TryParse(serverPortSection.GetStringParameterValue(DefaultSSLPop3PortKey),
                    out this._defaultSSLPop3Port);
                Int32.TryParse(serverPortSection.GetStringParameterValue(DefaultSmtpPortKey),
                    out this._defaultSmtpPort);
            }
        }
        #endregion        

        /// <summary>
        /// Memeber of IEditableObject.
        /// </summary>
        public void BeginEdit()
        {
            _editableObjectHelper.BeginEdit();
        }

        /// <summary>
        /// Memeber of IEditableObject.
        /// </summary>
        public void CancelEdit()
        {
            _editableObjectHelper.CancelEdit();
        }

        /// <summary>
        /// Memeber of IEditableObject.
        /// </summary>
        public void EndEdit()
        {
            _editableObjectHelper.EndEdit();
        }

        /// <summary>
        /// The attribute applies to this backing field, which the event's add and remove accessors
        /// use directly, so subscribers are excluded when the object is serialized.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler PropertyChangedHandler;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { PropertyChangedHandler += value; }
            remove { PropertyChangedHandler -= value; }
        }

        private void NotifyPropertyChanged(string eventInformation)
        {
            // With no subscribers nothing is raised, so the notifications made while loading in
            // the constructor reach no listener.
            if (PropertyChangedHandler != null)
            {
                PropertyChangedHandler(this, new PropertyChangedEventArgs(eventInformation));
            }
        }

        /// <summary>
        /// Member of base.  Reserve this as an IEditableObject method for setters only.
        /// </summary>
        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {
            using (Configuration configuration = ConfigurationFactory.GetInstance())
            {
                ConfigurationSection rootSection = configuration.GetRootSection(_pop3EmailSettingsLocator);
                if (rootSection != null)
                {
                    // Saving repeats the load's round trip: a fresh copy of the stored bytes goes
                    // to a temporary file, the flagged values are written into it, and the file's
                    // bytes replace the section content.
                    INIWrapper config = INIHandler.ConvertByteArrayToFile(Pop3EmailSettingsFile, rootSection.ConfigurationData.Content);
                    try
                    {
                        //Save the updated values
                        if (ConfigurationUpdateFlags[Pop3PortKey])
                            config.WriteINIValue(SectionName, Pop3PortKey, this.Pop3Port.ToString());

                        if (ConfigurationUpdateFlags[Pop3UseSSLKey])
                        {
                            string useSSL = "0";
                            if (_pop3UseSSL)
                            {
                                useSSL = "1";
                            }
                            // SSL is stored as 1 or 0, the only form the loader turns back into
                            // true.
                            config.WriteINIValue(SectionName, Pop3UseSSLKey, useSSL);
                        }


                        if (ConfigurationUpdateFlags[SmtpPortKey])
                            config.WriteINIValue(SectionName, SmtpPortKey, this.SmtpPort.ToString());

                        // Leave Messages is written as 0 on every save, whatever the file held,
                        // and this class never reads it.
                        config.WriteINIValue(SectionName, LeaveMessageKey, "0");

                        // A timeout that no listed detail matches is written as its number.
                        if (ConfigurationUpdateFlags[TimeoutValue])
                            config.WriteINIValue(SectionName, TimeoutValue, this.EmailServerTimeout != null
                                ? this.EmailServerTimeout.ServerTimeoutId : this.ServerTimeoutValue.ToString());

                        if (ConfigurationUpdateFlags[PopServerKey])
                            config.WriteINIValue(SectionName, PopServerKey, this.PopServer);
                        
                        if (ConfigurationUpdateFlags[SmtpServerKey])
                            config.WriteINIValue(SectionName, SmtpServerKey, this.SmtpServer);
                        
                        if (ConfigurationUpdateFlags[AccountNameKey])
                            config.WriteINIValue(SectionName, AccountNameKey, this.AccountName);
                        
                        if (ConfigurationUpdateFlags[AccountPasswordKey])
                            config.WriteINIValue(SectionName, AccountPasswordKey, ComponentEncryption.EncryptData(this.AccountPassword));

                        // Remember and Automatic are set to 1 on every save, regardless of any
                        // flag.
                        config.WriteINIValue(SectionName, RememberPasswordKey, "1");
                        config.WriteINIValue(SectionName, AutomaticLoginKey, "1");

                        rootSection.ConfigurationData.Content = INIHandler.ConvertINIFileToByteArray(config);
                        // Stores the section under the same locator it was read from; the
                        // temporary file is deleted afterwards in the finally block.
                        configuration.SetSection(_pop3EmailSettingsLocator, rootSection);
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
        /// Not implemented for the email configuration.
        /// </summary>
        public override ConfigurationDataHandler GetDefaultValues()
        {
            // Always throws a plain Exception, so no default values can be obtained from this
            // handler.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
