/*
 * Edits the sender address and sender display name of notification emails. Both are parameters of
 * the "EmailNotifications" subsection of the Administration component's root section. The
 * constructor keeps a reference to that subsection, and the getters and setters read and write its
 * parameters directly; each setter also flags its parameter. SaveChangesCore copies the flagged
 * values, read back through the getters, into the same subsection of the latest root section it
 * receives.
 */
using System;
using BrariVan.Core.Configuration;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Business.Administration
{
    public class EmailNotificationsConfiguration : ConfigurationDataHandler
    {
        private const string EmailNotificationsSectionName = "EmailNotifications";
        private const string FromAddressParameterName = "fromAddress";
        private const string FromAddressDisplayNameParameterName = "fromAddressDisplayName";

        /// <summary>
        /// Captured once in the constructor; every property access goes through this reference.
        /// </summary>
        private ConfigurationSection _emailNotificationsConfiguration;

        public string FromAddress
        {
            get
            {
                // reading this parameter may fail; a blank string is used then
                string result = string.Empty;
                try
                {
                    // Any exception from reading the parameter is logged as a warning and an empty
                    // string is returned.
                    result = this._emailNotificationsConfiguration.GetStringParameter(FromAddressParameterName).Value;
                }
                catch (Exception ex)
                {
                    Log.Warn(ex, "Could not read configuration for display name for e-mail notifications.  Defaulting to a blank string.");
                }

                return result;
            }
            set
            {
                // The value goes into the cached subsection at once; the flag makes
                // SaveChangesCore copy it into the latest root section.
                this._emailNotificationsConfiguration.GetStringParameter(FromAddressParameterName).Value = value;
                this.ConfigurationUpdateFlags[FromAddressParameterName] = true;
            }
        }

        public string FromAddressDisplayName
        {
            get
            {
                // Unlike FromAddress, this read has no try/catch, so a failure propagates to the
                // caller.
                return this._emailNotificationsConfiguration.GetStringParameter(FromAddressDisplayNameParameterName).Value;
            }
            set
            {
                this._emailNotificationsConfiguration.GetStringParameter(FromAddressDisplayNameParameterName).Value = value;
                this.ConfigurationUpdateFlags[FromAddressDisplayNameParameterName] = true;
            }
        }

        /// <summary>
        /// Loads the Email Notifications configuration settings for BrariVan.NET 8
        /// </summary>
        public EmailNotificationsConfiguration()
            : base(typeof(Administration).Namespace)
        {
            this._emailNotificationsConfiguration = base.ComponentRootSection.GetSubsection(EmailNotificationsSectionName);
        }

        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {
            // The values are taken from the getters, so if FromAddress cannot be read, an empty
            // string is saved in its place.
            ConfigurationSection notificationsSection = latestComponentRootSection.GetSubsection(EmailNotificationsSectionName);

            // Update the FromAddress if it has changed
            if (this.ConfigurationUpdateFlags[FromAddressParameterName])
            {
                notificationsSection.SetParameterValue(FromAddressParameterName, this.FromAddress);
            }

            // Update the FromAddressDisplayName if it has changed
            if (this.ConfigurationUpdateFlags[FromAddressDisplayNameParameterName])
            {
                notificationsSection.SetParameterValue(FromAddressDisplayNameParameterName, this.FromAddressDisplayName);
            }
        }

        public override ConfigurationDataHandler GetDefaultValues()
        {
            // Builds a fresh handler and resets it with the inherited RestoreDefaultValues.
            EmailNotificationsConfiguration defaultConfiguration = new EmailNotificationsConfiguration();
            defaultConfiguration.RestoreDefaultValues();
            return defaultConfiguration;
        }
    }
}
