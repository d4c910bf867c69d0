using System;
using BrariVan.Core.Configuration;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// Supports editting the Email Address Validation configuration.
    /// </summary>
    public class EmailAddressValidationConfiguration : ConfigurationDataHandler
    {
        /// <summary>
        /// The enabled flag and the pattern share one subsection under the component root.
        /// </summary>
        private const string EmailAddressValidationSectionName = "EmailAddressValidation";
        private const string EnabledParameterName = "enabled";
        private const string ValidationPatternParameterName = "validationPattern";

        /// <summary>
        /// Update-flag keys are separate from the stored parameter names.
        /// </summary>
        private const string EnabledFlag = "enabledFlag";
        private const string ValidationPatternFlag = "validationPatternFlag";

        private bool _enabled = true;
        private string _validationPattern = @"^[ ]*([a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,4})([ ]*[,;]{1}[ ]*([a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,4}))*[ ]*$";

        /// <summary>
        /// Gets/Sets a flag which controls whether the Email Address Validation is enabled.
        /// </summary>
        public bool IsEnabled
        {
            get { return this._enabled; }
            set
            {
                if (this._enabled != value)
                {
                    this._enabled = value;
                    this.ConfigurationUpdateFlags[EnabledFlag] = true;
                }
            }
        }

        /// <summary>
        /// Gets/Sets the regular expression which defines the format of a valid email address.
        /// </summary>
        public string ValidationPattern
        {
            get { return this._validationPattern; }
            set
            {
                if (this._validationPattern != value)
                {
                    this._validationPattern = value;
                    this.ConfigurationUpdateFlags[ValidationPatternFlag] = true;
                }
            }
        }

        /// <summary>
        /// Creates an editor object configured to access the email address validation configuration.
        /// </summary>
        public EmailAddressValidationConfiguration()
            : base(typeof(Administration).Namespace)
        {
            this.LoadSettings();
        }

        public override ConfigurationDataHandler GetDefaultValues()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Writes to this handler's own root section, not to the latestComponentRootSection
        /// argument.
        /// </summary>
        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {
            if (base.ConfigurationUpdateFlags[EnabledFlag])
            {
                ConfigurationSection enabledSection = base.ComponentRootSection.GetSubsection(EmailAddressValidationSectionName);
                enabledSection.SetParameterValue(EnabledParameterName, _enabled.ToString().ToLower());
            }
            if (base.ConfigurationUpdateFlags[ValidationPatternFlag])
            {
                ConfigurationSection validationPatternSection = base.ComponentRootSection.GetSubsection(EmailAddressValidationSectionName);
                validationPatternSection.SetParameterValue(ValidationPatternParameterName, _validationPattern);
            }
        }

        /// <summary>
        /// Loads the Boolean indicator of whether email validation is enabled and the regular
        /// expression used to validate email addresses.
        /// </summary>
        private void LoadSettings()
        {
            ConfigurationSection enabledSection = base.ComponentRootSection.GetSubsection(EmailAddressValidationSectionName);
            if (enabledSection != null)
            {
                string setting = enabledSection.GetStringParameterValue(EnabledParameterName);
                if (setting != null)
                {
                    // An unparsable value leaves _enabled false, because TryParse sets its out
                    // argument on failure.
                    Boolean.TryParse(setting, out _enabled);
                }

                setting = enabledSection.GetStringParameterValue(ValidationPatternParameterName);
                if (setting != null)
                {
                    _validationPattern = setting;
                }
            }
        }
    }
}
