/*
 * Defines the exception raised for configuration errors; it adds no members and hands an error
 * code with format parameters straight to BaseException.
 */
using System;
using System.Runtime.Serialization;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// Reports an error in the product's configuration.
    /// </summary>
    [Serializable]
    public class ConfigurationException : BaseException
    {
        #region Constructors

        public ConfigurationException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }

        /// <summary>
        /// Rebuilds an instance from serialized data when the exception is deserialized.
        /// </summary>
        protected ConfigurationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
