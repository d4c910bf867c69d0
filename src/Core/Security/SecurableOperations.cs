using System;

namespace BrariVan.Core.Security
{
    /// <summary>
    /// Whether a securable operation is allowed when no setting says otherwise.
    /// </summary>
    public enum Permission
    {
        Deny,
        Allow
    }

    /// <summary>
    /// A named permission inside a security domain, with the permission it has by default.
    /// </summary>
    [Serializable]
    public class SecurableOperation
    {
        private readonly string _domain;
        private readonly string _name;
        private readonly string _displayText;
        private readonly Permission _defaultPermission;

        internal SecurableOperation(string domain, string name, string displayText, Permission defaultPermission)
        {
            _domain = domain;
            _name = name;
            _displayText = displayText;
            _defaultPermission = defaultPermission;
        }

        /// <summary>
        /// Gets the security domain the operation belongs to.
        /// </summary>
        public string Domain
        {
            get { return _domain; }
        }

        /// <summary>
        /// Gets the name of the operation within its domain.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets the text shown for the operation.
        /// </summary>
        public string DisplayText
        {
            get { return _displayText; }
        }

        /// <summary>
        /// Gets the permission that applies when none is set.
        /// </summary>
        public Permission DefaultPermission
        {
            get { return _defaultPermission; }
        }
    }

    /// <summary>
    /// Base of the classes that define the securable operations a component publishes.
    /// </summary>
    public class ComponentSecurableOperations
    {
        protected ComponentSecurableOperations()
        {
        }

        /// <summary>
        /// Builds a securable operation.
        /// </summary>
        protected static SecurableOperation CreateOperation(string domain, string name, string displayText, Permission defaultPermission)
        {
            return new SecurableOperation(domain, name, displayText, defaultPermission);
        }
    }

    /// <summary>
    /// The securable operations of the security component.
    /// </summary>
    public class SecuritySecurableOperations : ComponentSecurableOperations
    {
        /// <summary>
        /// The permission to administer the product; denied unless granted.
        /// </summary>
        public static readonly SecurableOperation Administrator = CreateOperation("Security", "Administrator", "Administrator", Permission.Deny);

        protected SecuritySecurableOperations()
        {
        }
    }
}
