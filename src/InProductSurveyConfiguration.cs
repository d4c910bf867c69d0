using System;
using BrariVan.Core.Configuration;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// Allows the control over the In Product Surveys.
    /// </summary>
    public class InProductSurveyConfiguration : ConfigurationDataHandler
    {
        private const string InProductSurveyParameterName = "inProductSurvey";
        private const string SurveyURLAttributeName = "url";
        private const string NumberOfLoginsAttributeName = "logins";

        /// <summary>
        /// Sentinel returned when the stored login count is missing or not a number.
        /// </summary>
        public const int NumberOfLoginsNotInitialized = 99999;

        private string _surveyURL;
        private int _numberOfLoginsForSurvey;

        /// <summary>
        /// Provides read/write access to the URL of the In Product Survey.
        /// </summary>
        public string SurveyURL
        {
            set
            {
                // Null is stored as an empty string. The flag is set on every assignment, even
                // when the value is unchanged.
                if (value == null)
                {
                    this._surveyURL = string.Empty;
                }
                else
                {
                    this._surveyURL = value;
                }
                this.ConfigurationUpdateFlags[SurveyURLAttributeName] = true;
            }

            get
            {
                // The URL is read from configuration once, then cached; a value set earlier takes
                // precedence.
                if (this._surveyURL == null)
                {
                    // Access the BrariVan.NET Configuration and get the SurveyURL value if it has not been set.
                    this._surveyURL = this.ComponentRootSection.GetAttributeValue(InProductSurveyParameterName, SurveyURLAttributeName, false);
                }

                return this._surveyURL;
            }
        }

        /// <summary>
        /// Provides read/write access to the number of logins to trigger the In Product Surveys.
        /// </summary>
        public int NumberOfLoginsForSurvey
        {
            set
            {
                if (this._numberOfLoginsForSurvey != value)
                {
                    this._numberOfLoginsForSurvey = value;
                    this.ConfigurationUpdateFlags[NumberOfLoginsAttributeName] = true;
                }
            }

            get
            {
                // Every read reloads the count from configuration, unless a value was set and not
                // saved yet.
                if (!this.ConfigurationUpdateFlags[NumberOfLoginsAttributeName])
                {
                    string temp = this.ComponentRootSection.GetAttributeValue(InProductSurveyParameterName, NumberOfLoginsAttributeName, false);
                    if (!int.TryParse(temp, out this._numberOfLoginsForSurvey))
                    {
                        this._numberOfLoginsForSurvey = InProductSurveyConfiguration.NumberOfLoginsNotInitialized;
                    }
                }
                return this._numberOfLoginsForSurvey;
            }
        }

        /// <summary>
        /// Initializes a new instance of the InProductSurveyConfiguration class.
        /// </summary>
        internal InProductSurveyConfiguration()
            : base(typeof(Administration).Namespace)
        {
        }

        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {
            if (this.ConfigurationUpdateFlags[InProductSurveyConfiguration.SurveyURLAttributeName])
            {
                latestComponentRootSection.SetParameterAttributeValue(
                    InProductSurveyConfiguration.InProductSurveyParameterName,
                    InProductSurveyConfiguration.SurveyURLAttributeName,
                    this.SurveyURL);
            }

            if (this.ConfigurationUpdateFlags[InProductSurveyConfiguration.NumberOfLoginsAttributeName])
            {
                latestComponentRootSection.SetParameterAttributeValue(InProductSurveyConfiguration.InProductSurveyParameterName,
                    InProductSurveyConfiguration.NumberOfLoginsAttributeName,
                    this.NumberOfLoginsForSurvey.ToString());
            }
        }

        public override ConfigurationDataHandler GetDefaultValues()
        {
            throw new NotSupportedException("The method or operation is not implemented for this type.");
        }
    }
}
