/*
 * Per-technician preferences stored in a configuration section found through a locator built from
 * the login name. They cover the startup module, home page auto-refresh and its interval, the
 * getting-started window, and a login count with an application version. The constructor loads
 * saved values with fallbacks, and setters raise update flags. SaveChangesCore writes only the
 * flagged parameters into the latest stored section. IncrementLoginsCount and
 * ResetSurveyInformation save at once through the base SaveChanges.
 */
using System;
using BrariVan.Core.Configuration;
using BrariVan.Utility.Common;

namespace BrariVan.Business.Administration
{
    public class TechnicianPreferencesConfiguration : ConfigurationDataHandler
    {
        #region Constants

        private const String StartupModuleParameterName = "startupModule";
        private const String StartupModuleDefault = "BrariVan.Application.AddIn.Administration.ExperienceModule";

        private const string ShowGettingStartedWindowParameterName = "showGettingStartedWindow";
        private const string LoginsCountParameterName = "loginsCount";
        private const string ApplicationVersionParameterName = "applicationVersion";


        private const string HomePageAutoRefreshParameterName = "autoRefreshHomePage";
        private const string HomePageAutoRefreshIntervalParameterName = "autoRefreshHomePageInterval";
        /// <summary>
        /// Fallback when the saved interval is missing, unparseable or outside
        /// MinimumAutoRefreshInterval to MaximumAutoRefreshInterval (1 to 1440).
        /// </summary>
        private const int DefaultAutoRefreshInterval = 5;
        private const int MinimumAutoRefreshInterval = 1;
        private const int MaximumAutoRefreshInterval = 1440;
        #endregion

        #region Variables

        ConfigurationLocator _locator;
        string _technicianLoginName;
        private String _startupModuleName;

        private Boolean _autoRefreshHomePage;
        /// <summary>
        /// Field initialisers also act as fallbacks: if loading throws before a value is read, the
        /// field keeps its initial value.
        /// </summary>
        private Int32 _autoRefreshHomePageInterval = DefaultAutoRefreshInterval;

        String _applicationVersion;

        Boolean _showGettingStartedWindow = true;
        int _loginsCount;

        #endregion

        #region Properties

        public String StartupModuleName
        {
            get { return _startupModuleName; }
            set
            {
                // An unchanged non-null value returns without flagging. A null or empty value is
                // replaced by StartupModuleDefault and flagged, so clearing the module stores the
                // default explicitly.
                if (value != null && value.Equals(_startupModuleName))
                {
                    return;
                }

                if (ValueUtility.IsNotEmptyOrNullString(value))
                {
                    _startupModuleName = value;
                }
                else
                {
                    _startupModuleName = StartupModuleDefault;
                }

                ConfigurationUpdateFlags[StartupModuleParameterName] = true;
            }
        }


        public Boolean AutoRefreshHomePage
        {
            get { return _autoRefreshHomePage; }
            set
            {
                // Unchanged values return early, so only real changes are written on save.
                if (value.Equals(_autoRefreshHomePage))
                {
                    return;
                }
                _autoRefreshHomePage = value;
                ConfigurationUpdateFlags[HomePageAutoRefreshParameterName] = true;

            }
        }

        public Int32 AutoRefreshHomePageInterval
        {
            get { return _autoRefreshHomePageInterval; }
            set
            {
                // No range check here; values outside 1 to 1440 are saved as given and only
                // corrected to 5 the next time they are loaded.
                if (value.Equals(_autoRefreshHomePageInterval))
                {
                    return;
                }
                _autoRefreshHomePageInterval = value;
                ConfigurationUpdateFlags[HomePageAutoRefreshIntervalParameterName] = true;

            }
        }

        public Boolean ShowGettingStartedWindow
        {
            get { return _showGettingStartedWindow; }
            set
            {
                // Unlike the other setters, this one raises the flag even when the value is
                // unchanged, so every assignment rewrites the parameter.
                if (value != _showGettingStartedWindow)
                {
                    _showGettingStartedWindow = value;
                }
                ConfigurationUpdateFlags[ShowGettingStartedWindowParameterName] = true;
            }
        }

        public Int32 LoginsCount
        {
            get { return _loginsCount; }
        }

        /// <summary>
        /// Calls the base SaveChanges straight away rather than waiting for the caller to save.
        /// </summary>
        public Int32 IncrementLoginsCount()
        {
            _loginsCount++;
            ConfigurationUpdateFlags[LoginsCountParameterName] = true;
            base.SaveChanges();
            return _loginsCount;
        }

        public String ApplicationVersion
        {
            get { return _applicationVersion; }
        }

        /// <summary>
        /// Starts a new count for the given version; both values are flagged and saved at once.
        /// </summary>
        public void ResetSurveyInformation(String applicationVersion)
        {
            _loginsCount = 0;
            _applicationVersion = applicationVersion;

            ConfigurationUpdateFlags[LoginsCountParameterName] = true;
            ConfigurationUpdateFlags[ApplicationVersionParameterName] = true;

            base.SaveChanges();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The locator is derived from userName, so each technician reads and writes their own
        /// section.
        /// </summary>
        internal TechnicianPreferencesConfiguration(String userName)
            : base(null)
        {
            _technicianLoginName = userName;
            _locator = ConfigurationLocatorFactory.GetTechnicianPreferencesLocator(userName);

            InitializeWithSavedValues();
        }

        #endregion

        #region Loading and saving

        protected void InitializeWithSavedValues()
        {

            try
            {
                using (Configuration configuration = ConfigurationFactory.GetInstance())
                {
                    ConfigurationSection section = configuration.GetRootSection(_locator);

                    // An empty or missing module falls back to StartupModuleDefault.
                    _startupModuleName = section.GetStringParameterValue(TechnicianPreferencesConfiguration.StartupModuleParameterName);
                    if (ValueUtility.IsEmptyOrNullString(_startupModuleName))
                    {
                        _startupModuleName = StartupModuleDefault;
                    }
                    
                    String autoRefreshStringValue = section.GetStringParameterValue(HomePageAutoRefreshParameterName);
                    // Boolean.TryParse accepts "True" or "False" in any case, matching the bool
                    // ToString form that SaveChangesCore writes; anything else gives false.
                    if (!Boolean.TryParse(autoRefreshStringValue, out _autoRefreshHomePage))
                    {
                        _autoRefreshHomePage = false;
                    }

                    String autoRefreshIntervalStringValue = section.GetStringParameterValue(HomePageAutoRefreshIntervalParameterName);
                    // Example: "30" is kept, "0" and "2000" fall outside 1 to 1440 and become 5,
                    // and "abc" also becomes 5.
                    if (Int32.TryParse(autoRefreshIntervalStringValue, out _autoRefreshHomePageInterval))
                    {
                        if (_autoRefreshHomePageInterval < MinimumAutoRefreshInterval || _autoRefreshHomePageInterval > MaximumAutoRefreshInterval)
                        {
                            _autoRefreshHomePageInterval = DefaultAutoRefreshInterval;
                        }
                    }
                    else
                    {
                        _autoRefreshHomePageInterval = DefaultAutoRefreshInterval;
                    }

                    String showGettingStartedStringValue = section.GetStringParameterValue(ShowGettingStartedWindowParameterName);
                    // A missing or unparseable value shows the window.
                    if (!Boolean.TryParse(showGettingStartedStringValue, out _showGettingStartedWindow))
                    {
                        _showGettingStartedWindow = true;
                    }

                    String loginsCountStringValue = section.GetStringParameterValue(LoginsCountParameterName);
                    if (!Int32.TryParse(loginsCountStringValue, out _loginsCount))
                    {
                        _loginsCount = 0;
                    }

                    // Read as stored; it may be null when never saved.
                    _applicationVersion = section.GetStringParameterValue(ApplicationVersionParameterName);
                }
            }
            catch (Exception)
            {
                // Any failure while reading falls back through the setter, which sets
                // StartupModuleName to the default and flags it for saving. Fields read before the
                // failure keep their loaded values, and the rest keep their initialisers.
                StartupModuleName = null;
            }
        }

        protected void InitializeWithDefaultValues()
        {
            InitializeWithSavedValues();
        }

        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {
            using (Configuration configuration = ConfigurationFactory.GetInstance())
            {
                // The section passed in is replaced by a fresh read from this technician's
                // locator, so unflagged parameters keep their currently stored values.
                latestComponentRootSection = configuration.GetRootSection(_locator);
                if (latestComponentRootSection == null)
                {
                    // When no section is stored yet, a new one is created under
                    // TechnicianPreferences/ plus the login name, so a technician's first save
                    // creates their section.
                    latestComponentRootSection = new ConfigurationSection("TechnicianPreferences/" + _technicianLoginName, "/", null);
                }

                if (ConfigurationUpdateFlags[HomePageAutoRefreshParameterName])
                {
                    // Booleans are written with ToString ("True"/"False"), which the loader's
                    // Boolean.TryParse reads back.
                    latestComponentRootSection.SetParameterValue(HomePageAutoRefreshParameterName, this.AutoRefreshHomePage.ToString());
                }

                if (ConfigurationUpdateFlags[HomePageAutoRefreshIntervalParameterName])
                {
                    latestComponentRootSection.SetParameterValue(HomePageAutoRefreshIntervalParameterName, this.AutoRefreshHomePageInterval.ToString());
                }

                if (ConfigurationUpdateFlags[StartupModuleParameterName])
                {
                    latestComponentRootSection.SetParameterValue(StartupModuleParameterName, this.StartupModuleName);
                }

                if (ConfigurationUpdateFlags[ShowGettingStartedWindowParameterName])
                {
                    latestComponentRootSection.SetParameterValue(ShowGettingStartedWindowParameterName,
                                                                    this.ShowGettingStartedWindow.ToString());
                }

                if (ConfigurationUpdateFlags[LoginsCountParameterName])
                {
                    latestComponentRootSection.SetParameterValue(LoginsCountParameterName, this.LoginsCount.ToString());
                }

                if (ConfigurationUpdateFlags[ApplicationVersionParameterName])
                {
                    latestComponentRootSection.SetParameterValue(ApplicationVersionParameterName,
                                                                    this.ApplicationVersion);
                }

                // The whole section is written back, with unflagged parameters as they were read.
                configuration.SetSection(_locator, latestComponentRootSection);
            }
        }

        #endregion

        public override ConfigurationDataHandler GetDefaultValues()
        {
            throw new NotSupportedException("The method or operation is not implemented for this type.");
        }
    }
}
