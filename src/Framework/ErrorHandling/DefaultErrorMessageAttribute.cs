using System;

namespace BrariVan.Framework.ErrorHandling
{
    /// <summary>
    /// The default message template of the error code held by the field it marks.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class DefaultErrorMessageAttribute : Attribute
    {
        private readonly string _message;

        public DefaultErrorMessageAttribute(string message)
        {
            _message = message;
        }

        public string Message
        {
            get { return _message; }
        }
    }
}
