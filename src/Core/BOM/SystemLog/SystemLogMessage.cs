using System;

namespace BrariVan.Core.BOM.SystemLog
{
    /// <summary>
    /// A message of the system log.
    /// </summary>
    [Serializable]
    public class SystemLogMessage : BusinessObject
    {
        private DateTime _logDate;
        private string _source;
        private string _message;

        /// <summary>
        /// Gets or sets when the message was logged.
        /// </summary>
        public DateTime LogDate
        {
            get { return _logDate; }
            set { SetValue(ref _logDate, value); }
        }

        /// <summary>
        /// Gets or sets the part of the product that logged the message.
        /// </summary>
        public string Source
        {
            get { return _source; }
            set { SetValue(ref _source, value); }
        }

        /// <summary>
        /// Gets or sets the text of the message.
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { SetValue(ref _message, value); }
        }
    }
}
