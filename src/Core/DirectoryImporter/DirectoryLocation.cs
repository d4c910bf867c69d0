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
        #region Properties

        /// <summary>
        /// The directory server's host name or address.
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// The directory server's LDAP port.
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// The distinguished name of the entry the search starts from.
        /// </summary>
        public string SearchBase { get; set; }

        /// <summary>
        /// The distinguished name to bind as; empty binds anonymously.
        /// </summary>
        public string BindDN { get; set; }

        /// <summary>
        /// The password of <see cref="BindDN"/>.
        /// </summary>
        public string Password { get; set; }

        #endregion
    }

    /// <summary>
    /// One entry of a directory with its attributes.
    /// </summary>
    [Serializable]
    public class DirectoryObject
    {
        private readonly Dictionary<string, string> _attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The entry's distinguished name.
        /// </summary>
        public string DistinguishedName { get; set; }

        /// <summary>
        /// The first value of each of the entry's attributes, by attribute name (any case).
        /// </summary>
        public Dictionary<string, string> Attributes
        {
            get
            {
                return _attributes;
            }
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
