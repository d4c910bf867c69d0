using System;
using System.Globalization;
using BrariVan.Core.Configuration;

namespace BrariVan.Core.Localization
{
    /// <summary>
    /// Gives the product's texts by metadata id, and the technicians' language settings.
    /// </summary>
    public static class Localization
    {
        /// <summary>
        /// The language of the default localizer: English (United States).
        /// </summary>
        public const int DefaultTranslatId = 1033;

        private static readonly LocalizationConfigurationManager _configurationManager = new LocalizationConfigurationManager();

        /// <summary>
        /// Gets the manager of the technicians' language settings.
        /// </summary>
        public static LocalizationConfigurationManager ConfigurationManager
        {
            get { return _configurationManager; }
        }

        /// <summary>
        /// Gets the localizer of the default language.
        /// </summary>
        public static Localizer GetDefaultLocalizer()
        {
            return new Localizer(new LanguageDetail(DefaultTranslatId));
        }
    }

    /// <summary>
    /// Looks texts up by metadata id for one language in the configuration store.
    /// </summary>
    public class Localizer
    {
        private readonly LanguageDetail _language;

        public Localizer(LanguageDetail language)
        {
            _language = language;
        }

        /// <summary>
        /// Gets the text of the metadata id; an id with no text comes back as the id in brackets,
        /// for example "[1944]".
        /// </summary>
        public string this[int metadataId]
        {
            get
            {
                string text;
                using (BrariVan.Core.Configuration.Configuration configuration = ConfigurationFactory.GetInstance())
                {
                    text = configuration.GetLocalizedText(metadataId, _language.TranslatId);
                }
                return text ?? "[" + metadataId.ToString(CultureInfo.InvariantCulture) + "]";
            }
        }
    }

    /// <summary>
    /// A language, known by its Windows language id (LCID).
    /// </summary>
    [Serializable]
    public class LanguageDetail
    {
        private readonly int _translatId;

        public LanguageDetail(int translatId)
        {
            _translatId = translatId;
        }

        /// <summary>
        /// Gets the language id, for example 1033 for English (United States).
        /// </summary>
        public int TranslatId
        {
            get { return _translatId; }
        }
    }

    /// <summary>
    /// Reads the technicians' language settings.
    /// </summary>
    public class LocalizationConfigurationManager
    {
        internal LocalizationConfigurationManager()
        {
        }

        /// <summary>
        /// Gets the language settings of a technician.
        /// </summary>
        public TechnicianLanguageConfiguration GetTechnicianLanguageConfiguration(string technicianLogin)
        {
            return new TechnicianLanguageConfiguration(technicianLogin);
        }
    }

    /// <summary>
    /// The language settings of one technician: the language id in the "languagePreference"
    /// parameter of the technician's preferences, the default language when it has none.
    /// </summary>
    public class TechnicianLanguageConfiguration
    {
        private const string LanguagePreferenceParameterName = "languagePreference";

        private readonly LanguageDetail _languagePreference;

        internal TechnicianLanguageConfiguration(string technicianLogin)
        {
            ConfigurationSection preferences;
            using (BrariVan.Core.Configuration.Configuration configuration = ConfigurationFactory.GetInstance())
            {
                preferences = configuration.GetRootSection(ConfigurationLocatorFactory.GetTechnicianPreferencesLocator(technicianLogin));
            }
            string translatId = preferences == null ? null : preferences.GetStringParameterValue(LanguagePreferenceParameterName);
            _languagePreference = new LanguageDetail(translatId == null ? Localization.DefaultTranslatId : Int32.Parse(translatId, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Gets the language the technician works in.
        /// </summary>
        public LanguageDetail LanguagePreference
        {
            get { return _languagePreference; }
        }
    }
}
