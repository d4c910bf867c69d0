/*
 * AdministrationConfigurationManager hands out the configuration handlers of the Administration
 * component. DeploymentSpec and OtherConfiguration each build one object on first read, store it
 * in a field and return that object afterwards. Every other property and Get method builds a new
 * handler on each call. A caller that edits settings and then saves must therefore keep the same
 * handler instance rather than reading the property again. SaveConfiguration passes a root section
 * on to RampComponentConfiguration under the same component name that the deployment spec uses.
 */
using System.Diagnostics;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DAO.Administration;
using BrariVan.Utility.Common;
using BrariVan.Utility.Encryption;
using BrariVan.Core.BOM.Notification;
using BrariVan.Core.DAO.Notification;
using BrariVan.Core.SystemNotification;

namespace BrariVan.Business.Administration
{
    #region OtherAdministrationConfiguration
    [DebuggerNonUserCode]
    public class OtherAdministrationConfiguration : OtherComponentConfiguration
    {
        /// <summary>
        /// Internal, so outside this assembly the only way to get an instance is through
        /// AdministrationConfigurationManager.OtherConfiguration.
        /// </summary>
        internal OtherAdministrationConfiguration()
            : base("BrariVan.Business.Administration")
        {
        }
    }
    #endregion

    /// <summary>
    /// Exposes functionalities to access configuration of the Administration component.
    /// </summary>
    [DebuggerNonUserCode]
    public class AdministrationConfigurationManager
    {
        /// <summary>
        /// Both fields stay null until their property is first read; after that the same object is
        /// returned on every read.
        /// </summary>
        private ComponentDeploymentSpec _componentDeploymentSpec = null;
        private OtherAdministrationConfiguration _otherAdministrationConfiguration = null;

        internal AdministrationConfigurationManager()
        {}

        #region Implementation of IConfigurationManager
        /// <summary>
        /// Gets the configuration spec for the component managed by this configuration manager.
        /// </summary>
        public virtual ComponentDeploymentSpec DeploymentSpec
        {
            get
            {
                // The component name here must match the one given to SaveConfiguration and to
                // OtherAdministrationConfiguration, or they would address different components.
                if (_componentDeploymentSpec == null)
                    _componentDeploymentSpec = new ComponentDeploymentSpec("BrariVan.Business.Administration");
                return _componentDeploymentSpec;
            }
        }

        public virtual OtherAdministrationConfiguration OtherConfiguration
        {
            get
            {
                if (_otherAdministrationConfiguration == null)
                    _otherAdministrationConfiguration = new OtherAdministrationConfiguration();

                return _otherAdministrationConfiguration;
            }
        }

        /// <summary>
        /// Saves configuration.
        /// </summary>
        public void SaveConfiguration(ConfigurationSection componentRootSection)
        {
            RampComponentConfiguration.SaveComponentConfiguration("BrariVan.Business.Administration", componentRootSection);
        }
        #endregion

        /// <summary>
        /// Unlike DeploymentSpec, this and the similar properties below are not cached: each read
        /// constructs a new handler.
        /// </summary>
        public LegacyConfiguration LegacyConfiguration
		{
			get
			{
				return new LegacyConfiguration();
			}
		}

        public SelfServiceConfiguration SelfServiceConfiguration
        {
            get
            {
                return new SelfServiceConfiguration();
            }
        }

        public Pop3EmailConfiguration Pop3EmailConfiguration
        {
            get
            {
                return new Pop3EmailConfiguration();
            }
        }

        public LotusEmailConfiguration LotusEmailConfiguration
        {
            get
            {
                return new LotusEmailConfiguration();
            }
        }

        /// <summary>
        /// Takes the credentials explicitly, whereas the SelfServiceConfiguration property uses the
        /// parameterless constructor.
        /// </summary>
        public SelfServiceConfiguration GetSelfServiceConfiguration( SecurityCredentials credentials )
        {
            return new SelfServiceConfiguration( credentials );
        }

        public SmtpConfiguration SmtpConfiguration
        {
            get
            {
                return new SmtpConfiguration();
            }
        }

        public InProductSurveyConfiguration InProductSurveyConfiguration
        {
            get
            {
                return new InProductSurveyConfiguration();
            }
        }

        /// <summary>
        /// The user name is passed through unchanged, so each call yields preferences for that one
        /// user.
        /// </summary>
        public TechnicianPreferencesConfiguration GetTechnicianPreferencesConfiguration(string userName)
        {
            return new TechnicianPreferencesConfiguration(userName);
        }


		public CheckUpdatesConfiguration GetCheckUpdatesConfiguration(SecurityCredentials credentials)
		{
			return new CheckUpdatesConfiguration(credentials);
		}

        public RemoteControlConfiguration RemoteControlConfiguration
        {
            get
            {
                return new RemoteControlConfiguration();
            }
        }

        /// <summary>
        /// Get the Email Notification Configuration which controls what
        /// the notification emails will look like.
        /// </summary>
        public EmailNotificationsConfiguration EmailNotificationConfiguration
        {
            get
            {
                // EmailNotificationsConfiguration captures its subsection in its constructor, so
                // each read of this property works on a separately captured subsection.
                return new EmailNotificationsConfiguration();
            }
        }

        /// <summary>
        /// The returned object keeps this session and reconnects it for every template load and for
        /// the save, so the session must stay usable for the handler's lifetime.
        /// </summary>
        public NotificationTemplateConfiguration GetNotificationTemplateConfiguration( DBSession dbSession )
        {
            return new NotificationTemplateConfiguration( dbSession );
        }

        /// <summary>
        /// Gets the configuration for the "Show Technicians On" section of the Technician Preferences.
        /// </summary>
        public ShowTechniciansConfiguration ShowTechniciansConfiguration
        {
            get
            {
                return new ShowTechniciansConfiguration();
            }
        }

        public OperatingScheduleConfiguration GetOperatingScheduleConfiguration( SecurityCredentials credentials )
        {
            return new OperatingScheduleConfiguration( credentials );
        }

        /// <summary>
        /// Get the configuration settings for the email address validation pattern.
        /// </summary>
        public EmailAddressValidationConfiguration EmailAddressValidationConfiguration
        {
            get
            {
                // EmailAddressValidationConfiguration loads its stored settings in its
                // constructor, so each read reflects what is stored at that moment.
                return new EmailAddressValidationConfiguration();
            }
        }
    }
}
