/*
 * Gives components their own exception type, with the same error code and formatted message as
 * BaseException. Each constructor only passes its arguments on to the matching base constructor.
 */
using System;
using System.Runtime.Serialization;
using BrariVan.Framework.ErrorHandling;

namespace BrariVan.Framework.Component
{
    /// <summary>
    /// Base of the exceptions a component reports.
    /// </summary>
    [Serializable]
    public class ComponentException : BaseException
    {
        #region Constructors

        public ComponentException()
            : base()
        {
        }

        public ComponentException(ErrorCode code, params object[] parameters)
            : base(code, parameters)
        {
        }

        public ComponentException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(wrappedException, code, parameters)
        {
        }

        public ComponentException(Exception wrappedException)
            : base(wrappedException)
        {
        }

        /// <summary>
        /// Used by deserialization. The base constructor restores the error code saved under the
        /// "Code" key.
        /// </summary>
        protected ComponentException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
