using BrariVan.Utility.Common;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// Class that determines the Email server time out value.
    /// </summary>
    public class EmailServerTimeout
    {
        /// <summary>
        /// Holds the timeout as text; it is matched by string comparison against the configured
        /// timeout number.
        /// </summary>
        private string _serverTimeoutId;
        private string _serverTimeoutLocalizedDisplayName;
        /// <summary>
        /// Metadata id read from configuration; 0 when the attribute is missing or not a number.
        /// </summary>
        private int _serverTimeoutMetadataId;

        /// <summary>
        /// Gets the server time out.
        /// </summary>
        public string ServerTimeoutId
        {
            get { return _serverTimeoutId; }
            set { _serverTimeoutId = value; }
        }

        /// <summary>
        /// Gets the server time out display string.
        /// </summary>
        public string ServerTimeoutLocalizedDisplayName
        {
            get { return _serverTimeoutLocalizedDisplayName; }
            set { _serverTimeoutLocalizedDisplayName = value; }
        }

        /// <summary>
        /// Gets the metadata id of the time out item.
        /// </summary>
        public int ServerTimeoutMetadataId
        {
            get { return _serverTimeoutMetadataId; }
            set { _serverTimeoutMetadataId = value; }
        }



        /// <summary>
        /// Creates a new EmailServerTimeout instance.
        /// </summary>
        internal EmailServerTimeout()
        { }

        /// <summary>
        /// Creates a new EmailServerTimeout instance.
        /// </summary>
        internal EmailServerTimeout(string timeoutValue, int timeoutMetadataId)
        {
            // The display name is left unset here and stays null until assigned.
            this.ServerTimeoutId = timeoutValue;
            this.ServerTimeoutMetadataId = timeoutMetadataId;
        }
    } 
}
