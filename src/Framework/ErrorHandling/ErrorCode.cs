using System;
using System.Reflection;

namespace BrariVan.Framework.ErrorHandling
{
    /// <summary>
    /// Identifies an error by its code string. The default message of a code is the
    /// <see cref="DefaultErrorMessageAttribute"/> on the static field that holds it.
    /// </summary>
    [Serializable()]
    public class ErrorCode
    {
        private readonly string _code;

        [DefaultErrorMessage("The component could not be initialized.")]
        public static readonly ErrorCode ComponentInitializationError = new ErrorCode("Framework.Component.001");

        /// <summary>
        /// Creates an error code.
        /// </summary>
        /// <param name="code">error code string</param>
        protected ErrorCode(string code)
        {
            _code = code;
        }

        /// <summary>
        /// Gets the error code string.
        /// </summary>
        public string Code
        {
            get { return _code; }
        }

        /// <summary>
        /// Gets the message template of the static field holding this code, or null when it has none.
        /// </summary>
        public string DefaultMessage
        {
            get
            {
                foreach (FieldInfo holder in GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (ReferenceEquals(holder.GetValue(null), this))
                    {
                        DefaultErrorMessageAttribute attribute = holder.GetCustomAttribute<DefaultErrorMessageAttribute>();
                        return attribute == null ? null : attribute.Message;
                    }
                }
                return null;
            }
        }

        public override string ToString()
        {
            return _code;
        }
    }
}
