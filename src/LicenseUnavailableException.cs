/*
 * Administration-layer exception signalling that a license is not available; it carries the
 * framework's error code and its parameters to AdministrationException.
 */
using System;
using System.Runtime.Serialization;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// Thrown when a license is not available
    /// </summary>
    [Serializable]
    public class LicenseUnavailableException : AdministrationException
    {
        #region Constructors

        public LicenseUnavailableException()
            : base()
        {
        }

        /// <summary>
        /// Hands the error code and its parameters unchanged to the base class.
        /// </summary>
        public LicenseUnavailableException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }

        public LicenseUnavailableException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(wrappedException, code, parameters)
        {
        }

        public LicenseUnavailableException(Exception wrappedException)
            : base(wrappedException)
        {
        }

        /// <summary>
        /// Serialization constructor used to rebuild the instance from SerializationInfo.
        /// </summary>
        protected LicenseUnavailableException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
