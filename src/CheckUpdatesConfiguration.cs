/*
 * Reads and writes the update-monitor settings, which are stored as INI text inside the system
 * configuration section found through the "MonitorConfig" locator, and loads the list of
 * technicians. If the constructor finds the locator, it loads the technicians through a database
 * session. It then writes the section bytes to a temporary INI file, reads each value into a field
 * and deletes the file. Each property setter sets its key in ConfigurationUpdateFlags only when
 * the value really changes. SaveChangesCore rebuilds the temporary file from the current section,
 * rewrites only the flagged keys, packs the file back into the section and stores it.
 */
using System;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Utility.Common;
using BrariVan.Core.DAO.Administration;
using BrariVan.Core.DataAccess;
using System.Collections;
using System.Globalization;

namespace BrariVan.Business.Administration
{
    public class CheckUpdatesConfiguration : ConfigurationDataHandler
    {
        #region Private Variables
        /// <summary>
        /// Every key below is read from and written to this one INI section.
        /// </summary>
        private const string _checkUpdatesSectionName = "Update Monitor";
		private const string _checkUpdatesLocatorKey = "MonitorConfig";

		private const string _enableUpdateKey = "Enabled";
		private const string _intervalKey = "Interval";
		private const string _workOrderKey = "CreateWO";
		private const string _lastRunKey = "Last Run";
		private const string _nextRunKey = "Next Scan";
		private const string _notifyKey = "Notify";

		private ConfigurationLocator _checkUpdatesConfigLocator;
		/// <summary>
		/// Filled only by LoadCheckUpdateConfiguration, so it stays null when the locator is not
		/// found.
		/// </summary>
		private IList _technicianInfoCollection;

		private bool _enableUpdate;
		private int _interval;
		/// <summary>
		/// LastRun and NextRun are held as doubles that are parsed from INI text; a value that
		/// fails to parse becomes 0.
		/// </summary>
		private double _lastRun;
		private double _nextRun;
		private bool _workOrder;
		private string _notify = string.Empty;
		#endregion

		/// <summary>
		/// get collection of technicians in BrariVan database
		/// </summary>
		public IList TechnicianInfoCollection
		{ 
			get {return _technicianInfoCollection;}
		}

        /// <summary>
        /// get/set enable/disable update property
        /// </summary>
        public bool EnableUpdate
        {
			get {return _enableUpdate;}
			set
			{
				// Assigning the current value leaves the flag unset, and SaveChangesCore then does
				// not rewrite that key. The other setters follow the same pattern.
				if(_enableUpdate != value)
				{
					_enableUpdate = value;
					ConfigurationUpdateFlags[_enableUpdateKey] = true;
				}
			}
        }

		/// <summary>
		/// get/set interval property
		/// </summary>
		public int Interval
		{
			get {return _interval;}
			set
			{
				if(_interval != value)
				{
					_interval = value;
					ConfigurationUpdateFlags[_intervalKey] = true;
				}
			}
		}
		/// <summary>
		/// get/set last run property
		/// </summary>
		public double LastRun
		{
			get {return _lastRun;}
			set
			{
				if(_lastRun != value)
				{
					_lastRun = value;
					ConfigurationUpdateFlags[_lastRunKey] = true;
				}
			}
		}

		/// <summary>
		/// get/set next run property
		/// </summary>
		public double NextRun
		{
			get {return _nextRun;}
			set
			{
				if(_nextRun != value)
				{
					_nextRun = value;
					ConfigurationUpdateFlags[_nextRunKey] = true;
				}
			}
		}

		/// <summary>
		/// get/set creare wo property
		/// </summary>
		public bool CreateWO
		{
			get {return _workOrder;}
			set
			{
				if(_workOrder != value)
				{
					_workOrder = value;
					ConfigurationUpdateFlags[_workOrderKey] = true;
				}
			}
		}

		/// <summary>
		/// get/set notify property
		/// </summary>
		public string Notify
		{
			get {return _notify;}
			set
			{
				if(_notify != value)
				{
					_notify = value;
					ConfigurationUpdateFlags[_notifyKey] = true;
				}
			}
		}
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="credentials"></param>
        public CheckUpdatesConfiguration( SecurityCredentials credentials )
            : base( string.Empty )
		{
			// If no locator exists, nothing is loaded: the fields keep their initial values and
			// the technician list stays null.
			_checkUpdatesConfigLocator = ConfigurationLocatorFactory.GetSystemConfigurationLocator(_checkUpdatesLocatorKey);
            if( _checkUpdatesConfigLocator != null )
            {
                LoadCheckUpdateConfiguration( credentials );
            }				
        }

		/// <summary>
		/// load configuration from database
		/// </summary>
		/// <param name="credentials"></param>
		private void LoadCheckUpdateConfiguration( SecurityCredentials credentials )
		{
            // The session is opened, then connected only for the DAO call, and closed in finally
            // even if the query throws.
            DBSession dbSession = DBSession.OpenNew( credentials );
            try
            {
                using( dbSession = dbSession.Connect() )
                {
                    _technicianInfoCollection = BrariVan.Core.DAO.Administration.TechnicianDAO.Instance().GetAllInfos( dbSession );
                }
            }
            finally
            {
                dbSession.Close();
            }
	        
            using (BrariVan.Core.Configuration.Configuration configuration = ConfigurationFactory.GetInstance())
			{
				ConfigurationSection configSection = configuration.GetRootSection(_checkUpdatesConfigLocator);

				if(configSection != null)
				{
                    // The INI helper works on a file, so the section bytes are written to a
                    // temporary TIMonitor.ini, which the finally block deletes.
                    INIWrapper iniWrapper = INIHandler.ConvertByteArrayToFile(
                        _checkUpdatesConfigFileName, configSection.ConfigurationData.Content);

					try 
					{
						// Convert.ToBoolean maps 0 to false and any other integer to true, so a
						// stored 2 also reads as enabled.
						this._enableUpdate = Convert.ToBoolean(iniWrapper.GetINIIntegerValue(_checkUpdatesSectionName, _enableUpdateKey, 1));
						this._workOrder = Convert.ToBoolean(iniWrapper.GetINIIntegerValue(_checkUpdatesSectionName, _workOrderKey, 1));
						this._interval = iniWrapper.GetINIIntegerValue(_checkUpdatesSectionName, _intervalKey, 1);
                        // Stored values may use a comma as decimal separator; they are parsed in the en-US format
                        IFormatProvider englishFormat = new CultureInfo("en-US", false);
						// Example: a stored "1234,5" becomes "1234.5" and parses as 1234.5. A
						// stored "1,234.5" becomes "1.234.5", which fails to parse, so TryParse
						// leaves 0 in the field.
						double.TryParse(ForceEnglishLocale(iniWrapper.GetINIValue(_checkUpdatesSectionName, _lastRunKey)), 
                            NumberStyles.Float | NumberStyles.AllowThousands, englishFormat, out this._lastRun);
						double.TryParse(ForceEnglishLocale(iniWrapper.GetINIValue(_checkUpdatesSectionName, _nextRunKey)), 
                            NumberStyles.Float | NumberStyles.AllowThousands, englishFormat, out this._nextRun);
						this._notify = iniWrapper.GetINIValue(_checkUpdatesSectionName, _notifyKey);
					}
					finally
					{
                        if (iniWrapper != null)
							iniWrapper.DeleteTemporaryINIFile();
                    }
				}
			}
		}

        /// <summary>
        /// Replaces every comma with a dot. Null or empty input comes back unchanged, and TryParse
        /// then rejects it and the field ends up as 0.
        /// </summary>
        private static string ForceEnglishLocale(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                return value.Replace(',', '.');
            }
            return value;
        }

        /// <summary>
        /// Works on the section behind the locator; the latestComponentRootSection argument is not
        /// used.
        /// </summary>
        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {
			using (BrariVan.Core.Configuration.Configuration configuration = ConfigurationFactory.GetInstance())
			{                
				ConfigurationSection configSection = configuration.GetRootSection(_checkUpdatesConfigLocator);

				if(configSection != null)
				{
					INIWrapper iniWrapper = INIHandler.ConvertByteArrayToFile(
                        _checkUpdatesConfigFileName, configSection.ConfigurationData.Content);

					try 
					{
						if (ConfigurationUpdateFlags[_enableUpdateKey])
						{
							// Booleans are stored as 0 or 1, which matches how they are read back
							// through Convert.ToBoolean.
							iniWrapper.WriteINIValue(_checkUpdatesSectionName, _enableUpdateKey, Convert.ToInt32(_enableUpdate).ToString());
						}
						if (ConfigurationUpdateFlags[_workOrderKey])
						{
							iniWrapper.WriteINIValue(_checkUpdatesSectionName, _workOrderKey, Convert.ToInt32(_workOrder).ToString());
						}
						if (ConfigurationUpdateFlags[_intervalKey])
						{
							iniWrapper.WriteINIValue(_checkUpdatesSectionName, _intervalKey, _interval.ToString());
						}
						if (ConfigurationUpdateFlags[_lastRunKey])
						{
							// ToString uses the current culture, so under a comma-decimal culture
							// this writes "1234,5"; ForceEnglishLocale undoes that on the next
							// load.
							iniWrapper.WriteINIValue(_checkUpdatesSectionName, _lastRunKey, _lastRun.ToString());
						}
						if (ConfigurationUpdateFlags[_nextRunKey])
						{
							iniWrapper.WriteINIValue(_checkUpdatesSectionName, _nextRunKey, _nextRun.ToString());
						}
						if (ConfigurationUpdateFlags[_notifyKey])
						{
							iniWrapper.WriteINIValue(_checkUpdatesSectionName, _notifyKey, _notify);
						}

                        // The edits exist only in the temporary file, so they must be packed back
                        // into the section before the finally block deletes the file.
                        configSection.ConfigurationData.Content = INIHandler.ConvertINIFileToByteArray( iniWrapper );
						configuration.SetSection(_checkUpdatesConfigLocator, configSection);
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
			// Callers that ask for defaults get a NotSupportedException instead of an object.
			throw new NotSupportedException("GetDefaultValues not supported for this panel.");
		}

        /// <summary>
        /// A static field initializer, so it is set before the constructor first uses it.
        /// </summary>
        private static readonly string _checkUpdatesConfigFileName = "TIMonitor.ini";
	}
}
