using System;
using System.Collections.Generic;

namespace BrariVan.Core.DirectoryImporter
{
    /// <summary>
    /// Where a directory is, the base to search from and how to bind.
    /// </summary>
    [Serializable]
    public class DirectoryLocation
    {
        private string _host;
        private int _port;
        private string _searchBase;
        private string _bindDN;
        private string _password;

        #region Properties

        /// <summary>
        /// The directory server's host name or address.
        /// </summary>
        public string Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// The directory server's LDAP port.
        /// </summary>
        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// The distinguished name of the entry the search starts from.
        /// </summary>
        public string SearchBase
        {
            get { return _searchBase; }
            set { _searchBase = value; }
        }

        /// <summary>
        /// The distinguished name to bind as; empty binds anonymously.
        /// </summary>
        public string BindDN
        {
            get { return _bindDN; }
            set { _bindDN = value; }
        }

        /// <summary>
        /// The password of <see cref="BindDN"/>.
        /// </summary>
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        #endregion
    }

    /// <summary>
    /// One entry of a directory with its attributes.
    /// </summary>
    [Serializable]
    public class DirectoryObject
    {
        private string _distinguishedName;
        private readonly Dictionary<string, string> _attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The entry's distinguished name.
        /// </summary>
        public string DistinguishedName
        {
            get { return _distinguishedName; }
            set { _distinguishedName = value; }
        }

        /// <summary>
        /// The first value of each of the entry's attributes, by attribute name (any case).
        /// </summary>
        public Dictionary<string, string> Attributes
        {
            get { return _attributes; }
        }

        /// <summary>
        /// The value of an attribute, or null when the entry has none.
        /// </summary>
        public string GetValue(string attributeName)
        {
            string value;
            _attributes.TryGetValue(attributeName, out value);
            return value;
        }
    }

    /// <summary>
    /// The objects a directory search found.
    /// </summary>
    [Serializable]
    public class DirectoryObjectCollection : List<DirectoryObject>
    {
    }
}
