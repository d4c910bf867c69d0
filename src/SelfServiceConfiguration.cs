/*
 * Loads and saves self-service portal settings from three sources. Four database configuration
 * rows are fetched or created through a DB session. The attachment flags and a legacy web URL are
 * read from a temporary INI copy of brarivan.cfg, and the web server URL comes from the web
 * component's configuration. Setters only change memory and raise a named update flag.
 * SaveChangesCore then writes the flagged rows and rewrites the file values when a file-backed
 * flag is set.
 */
using System;
using System.Collections.Generic;
using BrariVan.Core.BOM.Configuration;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO.Configuration;
using BrariVan.Core.DataAccess;
using BrariVan.Utility.Common;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// Self-service portal settings split across two stores: four values live as rows in the
    /// database and the attachment flags live in the CONFIG section of the legacy brarivan.cfg file.
    /// Booleans are stored as "1"/"0" in both.
    /// </summary>
    public class SelfServiceConfiguration : ConfigurationDataHandler
    {
        #region Constants

        /// <summary>
        /// Public so other code can locate the web component configuration that
        /// LoadWebConfigurationValues reads.
        /// </summary>
        public static readonly String WebConfigurationLocatorKey = "BrariVan.Application.Web";
        public static readonly String WebServerSectionName = "WebServer";
        public static readonly String WebServerURLKey = "webServerURL";

        private const String OSSPModeKey = "OSSPMode";
        private const String OSSPModeDefault = "0";

        private const String OSSCompleteEnabledKey = "OSSCompleteEnabled";
        private const String OSSCompleteEnabledDefault = "1";

        private const String SSShowRunAuditKey = "SSShowRunAudit";
        private const String SSShowRunAuditDefault = "1";

        private const String AutoCreateKey = "AutoCreate";
        private const String AutoCreateDefault = "0";

        private const String ConfigHeaderKey = "CONFIG";

        /// <summary>
        /// Both attachment flags live in the CONFIG section of the INI file.
        /// </summary>
        private const String SSAllowAttachmentsHeaderKey = "CONFIG";
        private const String SSAllowAttachmentsKey = "SSAllowAttachments";
        private const String SSAllowAttachmentsDefault = "1";

        private const String SSAllowSolutionAttachmentsHeaderKey = "CONFIG";
        private const String SSAllowSolutionAttachmentsKey = "SSAllowSolutionAttachments";
        private const String SSAllowSolutionAttachmentsDefault = "1";

        #endregion

        #region Variables

        /// <summary>
        /// Database-backed entries, each holding the row's string value "1" or "0"; they are null
        /// until LoadDatabaseValues runs.
        /// </summary>
        ConfigurationEntry _allowAutoCreate;
        ConfigurationEntry _showRunAudit;
        ConfigurationEntry _completeEnabled;
        ConfigurationEntry _oSSPModeEntry;
        /// <summary>
        /// File-backed flags kept as plain bools, converted from "1"/"0" once at load and back
        /// again at save.
        /// </summary>
        bool _allowAttachments;
        bool _allowSolutionAttachments;

        private ConfigurationLocator _brarivanCFGLocator;
        private SecurityCredentials _credentials;

        static readonly string _brarivanConfigLocatorKey = "BrariVanConfig";
        static readonly string _brarivanConfigFileName = "brarivan.cfg";

        /// <summary>
        /// URL under WebAddOn/WebServerURL in brarivan.cfg; null when that key is absent.
        /// </summary>
        string _legacyWebServerURL;
        /// <summary>
        /// URL from the web component's WebServer section; when it is non-empty it overrides the
        /// legacy value.
        /// </summary>
        string _webServerURL;

        private const string WebAddOnHeaderKey = "WebAddOn";
        private const string LegacyWebServerURLKey = "WebServerURL";

        #endregion

        #region Properties

        /// <summary>
        /// True when either the web component URL or the legacy URL from brarivan.cfg is non-empty.
        /// </summary>
        public bool IsWebInstalled
        {
            get
            {
                return !String.IsNullOrEmpty(this.WebServerURL);
            }
        }

        /// <summary>
        /// The web component setting wins; the legacy brarivan.cfg value is used only when it is
        /// null or empty.
        /// </summary>
        public string WebServerURL
        {
            get
            {
                if (!String.IsNullOrEmpty(_webServerURL))
                {
                    return _webServerURL;
                }
                return _legacyWebServerURL;
            }
}

        /// <summary>
        /// True whenever the component URL is null or empty, which means WebServerURL is returning
        /// the legacy value.
        /// </summary>
        public bool isUsingLegacyWebServerURL
        {
            get
            {
                return String.IsNullOrEmpty(_webServerURL);
            }
        }

        public Boolean OSSPMode
        {
            get { return GetBoolValue(_oSSPModeEntry.Value); }
            set
            {
                // The flag name must match the literal tested in SaveChangesCore. For this entry
                // that literal is the database key; the other entries use their property names.
                ConfigurationUpdateFlags[OSSPModeKey] = true;
                _oSSPModeEntry.Value = GetConfigValue(value);
            }
        }

        public Boolean CompleteEnabled
        {
            get { return GetBoolValue(_completeEnabled.Value); }
            set
            {
                // Flagged as "CompleteEnabled", not under the database key OSSCompleteEnabled;
                // SaveChangesCore checks this same literal.
                ConfigurationUpdateFlags["CompleteEnabled"] = true;
                _completeEnabled.Value = GetConfigValue(value);
            }
        }

        public Boolean ShowRunAudit
        {
            get { return GetBoolValue(_showRunAudit.Value); }
            set
            {
                ConfigurationUpdateFlags["ShowRunAudit"] = true;
                _showRunAudit.Value = GetConfigValue(value);
            }
        }

        public Boolean AllowAutoCreate
        {
            get { return GetBoolValue(_allowAutoCreate.Value); }
            set
            {
                ConfigurationUpdateFlags["AllowAutoCreate"] = true;
                _allowAutoCreate.Value = GetConfigValue(value);
            }
        }

        public Boolean AllowAttachments
        {
            get 
            {
                return _allowAttachments;
            }
            set
            {
                // Any flagged attachment change rewrites both attachment values and the web server
                // URL into brarivan.cfg.
                ConfigurationUpdateFlags["AllowAttachments"] = true;
                _allowAttachments = value;
            }
        }

        public Boolean AllowSolutionAttachments
        {
            get
            {
                return _allowSolutionAttachments;
            }
            set
            {
                ConfigurationUpdateFlags["AllowSolutionAttachments"] = true;
                _allowSolutionAttachments = value;
            }
        }


        #endregion

        #region Constructors

        /// <summary>
        /// Only this constructor loads the database entries and keeps the credentials that
        /// SaveChangesCore opens its session with. The file and web values are loaded first, by the
        /// parameterless constructor.
        /// </summary>
        public SelfServiceConfiguration(SecurityCredentials credentials)
            : this()
        {
            LoadDatabaseValues(credentials);
            _credentials = credentials;
        }

        /// <summary>
        /// Reads brarivan.cfg and the web component settings. Either load throws when its
        /// configuration is missing, so construction fails rather than leaving those values unset.
        /// </summary>
        public SelfServiceConfiguration()
            : base(String.Empty)
        {
            _brarivanCFGLocator = ConfigurationLocatorFactory.GetSystemConfigurationLocator(_brarivanConfigLocatorKey);
            LoadConfigurationValues(_brarivanCFGLocator);
            LoadWebConfigurationValues();
        }

        /// <summary>
        /// Throws if brarivan.cfg has no root section. A missing attachment key is written with its
        /// default to the temporary copy only; that copy is deleted and never written back.
        /// </summary>
        private void LoadConfigurationValues(ConfigurationLocator brarivanCFGLocator)
        {
            using (Configuration configuration = ConfigurationFactory.GetInstance())
            {
                ConfigurationSection rootSection = configuration.GetRootSection(brarivanCFGLocator);
                
                if (rootSection != null)
                {

                        // The stored file bytes are turned into a temporary INI file so the INI
                        // helpers can read it. The finally block removes that file even if a read
                        // throws.
                        INIWrapper iniFile = INIHandler.ConvertByteArrayToFile(_brarivanConfigFileName, rootSection.ConfigurationData.Content);

                    try
                    {

                        
                            String config;

                            config = iniFile.GetINIValue(SSAllowAttachmentsHeaderKey, SSAllowAttachmentsKey);
                            // A missing key counts as the default "1", so attachments are allowed
                            // unless the file says otherwise.
                            if (config == null)
                            {
                                iniFile.WriteINIValue(SSAllowAttachmentsHeaderKey, SSAllowAttachmentsKey, SSAllowAttachmentsDefault);
                                config = SSAllowAttachmentsDefault;
                            }

                            // Only "1" counts as true, so a present value in any other form
                            // disables attachments.
                            _allowAttachments = GetBoolValue(config);

                            config = iniFile.GetINIValue(SSAllowSolutionAttachmentsHeaderKey, SSAllowSolutionAttachmentsKey);
                            if (config == null)
                            {
                                iniFile.WriteINIValue(SSAllowSolutionAttachmentsHeaderKey, SSAllowSolutionAttachmentsKey, SSAllowSolutionAttachmentsDefault);
                                config = SSAllowSolutionAttachmentsDefault;
                            }

                            _allowSolutionAttachments = GetBoolValue(config);

                            // No default is supplied here; a missing key leaves the legacy URL
                            // null.
                            _legacyWebServerURL = iniFile.GetINIValue(WebAddOnHeaderKey, LegacyWebServerURLKey);  
                      
                    }
                    finally
                    {
                        if (iniFile != null)
                        {
                            iniFile.DeleteTemporaryINIFile();
                        }
                    }
                    
                }
                else
                {
                    throw new ApplicationException("Brarivan.cfg root section not found.");
                }
            }
            
        }

        private void LoadWebConfigurationValues()
        {
            // Both the component configuration and its WebServer subsection are required. If
            // either is missing, an ApplicationException names what was not found.
            ConfigurationSection webComponentConfig = RampComponentConfiguration.GetComponentConfiguration(WebConfigurationLocatorKey);

            if (webComponentConfig != null)
            {
                ConfigurationSection webServerSection = webComponentConfig.GetSubsection(WebServerSectionName);
                if (webServerSection != null)
                {
                    _webServerURL = webServerSection.GetStringParameter(WebServerURLKey).Value;
                }
                else
                {
                    throw new ApplicationException(String.Format("Configuration section {0} not found in {1}", WebServerSectionName, WebConfigurationLocatorKey));
                }
            }
            else
            {
                throw new ApplicationException(String.Format("Configuration information not found for: {0}", WebConfigurationLocatorKey));
            }
        }

        private void LoadDatabaseValues(SecurityCredentials credentials)
        {
            // Connect yields the session used inside the using block. The finally block closes it
            // even when an entry lookup or creation throws.
            DBSession session = DBSession.OpenNew(credentials);
            try
            {
                using (session = session.Connect())
                {
                    // Each lookup may insert and save a missing row, so the first run against a
                    // table without these keys creates all four with their defaults.
                    _allowAutoCreate = GetOrCreateConfigEntry(session, AutoCreateKey, AutoCreateDefault);
                    _completeEnabled = GetOrCreateConfigEntry(session, OSSCompleteEnabledKey, OSSCompleteEnabledDefault);
                    _oSSPModeEntry = GetOrCreateConfigEntry(session, OSSPModeKey, OSSPModeDefault);
                    _showRunAudit = GetOrCreateConfigEntry(session, SSShowRunAuditKey, SSShowRunAuditDefault);
                }
            }
            finally
            {
                session.Close();
            }
        }

        /// <summary>
        /// Finds the single row for keyName. With no row, it creates one holding defaultValue,
        /// typed as the integer data type and the self-service configuration type, and saves it at
        /// once. With more than one row it throws rather than pick one. For example, looking up
        /// AutoCreate where no row exists inserts "0" and returns that entry.
        /// </summary>
        private ConfigurationEntry GetOrCreateConfigEntry(DBSession dbSession, String keyName, String defaultValue)
        {
            ConfigurationEntry entry = null;
            List<String> keyNames = new List<string>();
            keyNames.Add(keyName);
            ConfigurationEntryCollection entries = ConfigurationEntryDAO.Instance().FindConfigurationEntriesByKeyName(dbSession, keyNames);

            if (entries == null || entries.Count == 0)
            {
                ConfigurationEntry newEntry = new ConfigurationEntry();
                newEntry.Key = keyName;
                newEntry.Value = defaultValue;
                newEntry.ConfigurationDataType = ConfigurationDataTypeDAO.Instance().GetIntDataType(dbSession);
                newEntry.ConfigurationType = ConfigurationTypeDAO.Instance().GetSelfServiceType(dbSession);
                ConfigurationEntryDAO.Instance().Persist(dbSession, newEntry);
                dbSession.SaveChanges();
                entry = newEntry;
            }
            else if (entries.Count > 1)
            {
                throw new ApplicationException(String.Format("There are too many values defined for {0} in the database", keyName));
            }
            else
            {
                entry = entries[0];
            }
            return entry;
        }

        /// <summary>
        /// Exact match on "1": "0", "true", null and an empty string all give false.
        /// </summary>
        private Boolean GetBoolValue(String configValue)
        {
            return configValue == "1";
        }

        /// <summary>
        /// Inverse of GetBoolValue, giving the "1"/"0" form that both stores use.
        /// </summary>
        private String GetConfigValue(Boolean propertyValue)
        {
            return propertyValue ? "1" : "0";
        }

        #endregion

        #region ConfigurationDataHandler implementation

        public override ConfigurationDataHandler GetDefaultValues()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Saves flagged database entries in one SaveChanges, then rewrites brarivan.cfg only if a
        /// file-backed flag is set. A failure in the file step leaves the database changes
        /// committed.
        /// </summary>
        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {
            DBSession session = DBSession.OpenNew(_credentials);
            try
            {
                // Only flagged entries are updated, but SaveChanges is called regardless. A save
                // with no database flags still opens and closes a session.
                using (session = session.Connect())
                {
                    if (ConfigurationUpdateFlags["AllowAutoCreate"])
                    {
                        ConfigurationEntryDAO.Instance().Update(session, this._allowAutoCreate);
                    }
                    if (ConfigurationUpdateFlags["CompleteEnabled"])
                    {
                        ConfigurationEntryDAO.Instance().Update(session, this._completeEnabled);
                    }
                    if (ConfigurationUpdateFlags[OSSPModeKey])
                    {
                        ConfigurationEntryDAO.Instance().Update(session, this._oSSPModeEntry);
                    }
                    if (ConfigurationUpdateFlags["ShowRunAudit"])
                    {
                        ConfigurationEntryDAO.Instance().Update(session, this._showRunAudit);
                    }

                    session.SaveChanges();
                }
            }
            finally
            {
                session.Close();
            }

            // Any one file-backed flag rewrites all three file values, not just the one that
            // changed.
            if (ConfigurationUpdateFlags["AllowAttachments"] || ConfigurationUpdateFlags["AllowSolutionAttachments"] || ConfigurationUpdateFlags[LegacyWebServerURLKey])
            {
                using (Configuration configuration = ConfigurationFactory.GetInstance())
                {
                    ConfigurationSection section = configuration.GetRootSection(_brarivanCFGLocator);

                    // The currently stored file content is reloaded here instead of reusing the
                    // copy read at construction, so other keys in brarivan.cfg keep their stored
                    // values.
                    INIWrapper iniFile = INIHandler.ConvertByteArrayToFile(_brarivanConfigFileName, section.ConfigurationData.Content);

                    try
                    {
                        iniFile.WriteINIValue(SSAllowAttachmentsHeaderKey, SSAllowAttachmentsKey, GetConfigValue(this._allowAttachments));
                        iniFile.WriteINIValue(SSAllowSolutionAttachmentsHeaderKey, SSAllowSolutionAttachmentsKey, GetConfigValue(this._allowSolutionAttachments));
                        // Writes the effective URL, so a non-empty web component URL replaces the
                        // legacy value in the file.
                        iniFile.WriteINIValue(WebAddOnHeaderKey, LegacyWebServerURLKey, this.WebServerURL);

                        // The edited temporary file is converted back to bytes and stored through
                        // SetSection; the finally block then deletes the temporary file.
                        section.ConfigurationData.Content = INIHandler.ConvertINIFileToByteArray(iniFile);

                        configuration.SetSection(_brarivanCFGLocator, section);
                    }
                    finally
                    {
                        if (iniFile != null)
                        {
                            iniFile.DeleteTemporaryINIFile();
                        }
                    }
                }
            }
        }

        #endregion
    }
}
