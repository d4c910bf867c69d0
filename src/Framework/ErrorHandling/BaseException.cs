/*
 * Builds an exception message from an ErrorCode's default template and the caller's parameters.
 * When there is no template, it falls back to the wrapped exception's message or the code string.
 * The code survives serialization because it is written and read under the "Code" key.
 */
using System;
using System.Runtime.Serialization;

namespace BrariVan.Framework.ErrorHandling
{
    /// <summary>
    /// Base of the product's exceptions: carries an error code; the message is the code's default
    /// message formatted with the parameters.
    /// </summary>
    [Serializable()]
    public class BaseException : Exception
    {
        private readonly ErrorCode _code;

        #region Constructors

        public BaseException()
        {
        }

        /// <summary>
        /// The cast selects the overload that takes a wrapped exception, so a code given without
        /// one goes through the same formatting.
        /// </summary>
        public BaseException(ErrorCode code, params object[] parameters)
            : this((Exception)null, code, parameters)
        {
        }

        public BaseException(Exception wrappedException, ErrorCode code, params object[] parameters)
            : base(FormatMessage(wrappedException, code, parameters), wrappedException)
        {
            _code = code;
        }

        public BaseException(Exception wrappedException)
            : this(wrappedException, (ErrorCode)null)
        {
        }

        protected BaseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            _code = (ErrorCode)info.GetValue("Code", typeof(ErrorCode));
        }

        #endregion

        /// <summary>
        /// Gets the error code, or null when none was given.
        /// </summary>
        public ErrorCode Code
        {
            get { return _code; }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // This key must match the one the serialization constructor reads, or deserialization
            // fails.
            info.AddValue("Code", _code);
        }

        private static string FormatMessage(Exception wrappedException, ErrorCode code, object[] parameters)
        {
            string template = code == null ? null : code.DefaultMessage;
            if (template == null)
            {
                // With no template, the wrapped exception's message comes first and the code
                // string second. With neither, the message is null.
                return wrappedException != null ? wrappedException.Message : (code == null ? null : code.Code);
            }
            if (parameters == null || parameters.Length == 0)
            {
                return template;
            }
            try
            {
                // For example, the template "Cannot open {0}." with "a.db" gives "Cannot open
                // a.db.". A placeholder with no matching parameter throws FormatException, and the
                // unformatted template is used instead.
                return String.Format(template, parameters);
            }
            catch (FormatException)
            {
                return template;
            }
        }
    }
}
