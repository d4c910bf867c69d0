using System;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// Error codes of the product's configuration.
    /// </summary>
    [Serializable()]
    public sealed class ConfigurationErrorCode : ErrorCode
    {
        /// <summary>
        /// Creates an error code.
        /// </summary>
        /// <param name="code">error code string</param>
        private ConfigurationErrorCode(string code)
            : base(code)
        {
        }

        /// <summary>
        /// The configuration needed to start a component is missing or wrong; {0} says what.
        /// </summary>
        [DefaultErrorMessage("Configuration bootstrap error: {0}")]
        public static readonly ConfigurationErrorCode ConfigurationBoostrapError = new ConfigurationErrorCode("Core.Configuration.001");
    }
}
