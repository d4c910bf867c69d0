/*
 * Decides when a technician is asked to take the in-product survey and builds the survey link. The
 * decision rests on a per-technician login count kept in the technician preferences configuration.
 * The survey information there is reset when the running product version differs from the stored
 * one.
 */
namespace BrariVan.Business.Administration
{
    #region Using Directives

    using BrariVan.Core.Configuration;
    using BrariVan.Core.Credential;
    using BrariVan.Core.Licensing;
    using BrariVan.Core.Localization;
    using System;

    #endregion

    public class SurveyHandler
    {
        #region Fields

        private string _technicianLogin;
        private TechnicianPreferencesConfiguration _technicianPreferencesConfiguration;

        #endregion

        #region Constructors

        public SurveyHandler(string technicianLogin, TechnicianPreferencesConfiguration technicianPreferencesConfiguration)
        {
            _technicianLogin = technicianLogin;
            _technicianPreferencesConfiguration = technicianPreferencesConfiguration;
        }

        #endregion

        #region Methods

        public bool CanPromptForSurvey()
        {
            // Check if new version so we can reset our flag.
            string currentVersion = _technicianPreferencesConfiguration.ApplicationVersion;
            string newVersion = ProductVersion.Instance.ToString();
            if (currentVersion != newVersion)
            {
                _technicianPreferencesConfiguration.ResetSurveyInformation(newVersion);
            }

            // Each call increments the stored count and returns true only when the new count
            // equals the configured number, so later calls return false. Calling this more than
            // once per login reaches the prompt sooner.
            int numberOfLoginsDone = _technicianPreferencesConfiguration.IncrementLoginsCount();
            int numberOfLoginsForSurvey = Administration.ConfigurationManager.InProductSurveyConfiguration.NumberOfLoginsForSurvey;

            return numberOfLoginsForSurvey == numberOfLoginsDone;
        }

        public string GetSurveyURL()
        {
            BrariVan.Core.Localization.LanguageDetail languageDetail = BrariVan.Core.Localization.Localization.ConfigurationManager.GetTechnicianLanguageConfiguration(_technicianLogin).LanguagePreference;
            string language = languageDetail.TranslatId.ToString();

            string serialNumber;
            using (Licensing licensing = LicensingFactory.GetInstance((SecurityCredentials)null))
            {
                License license = licensing.GetLicense();
                serialNumber = license.SerialNumber;
            }

            // The query string is appended directly with no separator added, so the configured
            // survey URL must already end in one, such as a question mark.
            string url = Administration.ConfigurationManager.InProductSurveyConfiguration.SurveyURL + String.Format("SerialNumber={0}&language={1}", serialNumber, language);
            return url;
        }
        #endregion
    }
}
