/*
 * Administration-layer exception signalling that no licensed technician is available; it carries
 * the framework's error code and its parameters to AdministrationException.
 */
using System;
using System.Runtime.Serialization;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// Thrown when there is no licensed technician available
    /// </summary>
    [Serializable]
    public class InvalidLicensedTechnicianException : AdministrationException
    {
        #region Constructors

        public InvalidLicensedTechnicianException()
            : base()
        {
        }

        /// <summary>
        /// Hands the error code and its parameters unchanged to the base class.
        /// </summary>
        public InvalidLicensedTechnicianException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }

        public InvalidLicensedTechnicianException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(wrappedException, code, parameters)
        {
        }

        public InvalidLicensedTechnicianException(Exception wrappedException)
            : base(wrappedException)
        {
        }

        /// <summary>
        /// Serialization constructor that a [Serializable] exception type uses to rebuild the
        /// instance from SerializationInfo.
        /// </summary>
        protected InvalidLicensedTechnicianException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
