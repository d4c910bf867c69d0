using System;
using System.Runtime.Serialization;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Framework.Component;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// Exception class used to convey Administration errors.
    /// </summary>
    [Serializable()]
    [System.Diagnostics.DebuggerNonUserCode()]
    public class AdministrationException : ComponentException
    {        
        /// <summary>
        /// Constructs the exception.
        /// </summary>
        public AdministrationException()
        {
        }
        /// <summary>
        /// Constructs the exception
        /// </summary>
        /// <param name="code">The error code representing the circumstances of the exception.</param>
        /// <param name="parameters">Minimal details regarding the exception.</param>
        public AdministrationException(ErrorCode code, params Object[] parameters)
            : base(code, parameters)
        {
        }
        /// <summary>
        /// Carries both the underlying failure and an error code with its parameters. The factory
        /// uses this constructor to report load and initialization failures as component
        /// initialization errors.
        /// </summary>
        public AdministrationException(Exception wrappedException, ErrorCode code, params Object[] parameters)
            : base(wrappedException, code, parameters)
        {
        }

        /// <summary>
        /// Constructs the exception.
        /// </summary>
        /// <param name="wrappedException">The exception instance that is wrapped.</param>
        public AdministrationException(Exception wrappedException)
            : base(wrappedException)
        {
        }
        /// <summary>
        /// Constructs the exception.
        /// </summary>
        /// <param name="info">Serializing information.</param>
        /// <param name="context">Serialzation context.</param>
        protected AdministrationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
