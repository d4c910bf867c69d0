using System;
using BrariVan.Core.Security;
using BrariVan.Core.Localization;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// Defines all the operations (securables) that the Administration component publishes as capabilities and permission settings.
    /// </summary>
    public class AdministrationSecurableOperations: ComponentSecurableOperations
    {
        /// <summary>
        /// Protected so that the only shared instance is the one exposed by Instance.
        /// </summary>
        protected AdministrationSecurableOperations()
        {}

        /// <summary>
        /// Provides singlrton access to the instance of this class.
        /// </summary>
        public static AdministrationSecurableOperations Instance
        {
            get { return _instance; }
        }

        // general
        protected static readonly string SecurityDomain = "Administration";

        /// <summary>
        /// The distinct permission to administer the product, e.g. set up servers, define data points, users, permissions, etc.
        /// </summary>
        /// <exclude/>
        private static readonly Int32 MetadataIDAdministratorSecurity = 1944;
        /// <summary>
        /// Reuses the domain, name and default permission of the security component's Administrator
        /// operation, so both refer to the same permission; only the display text comes from
        /// localization.
        /// </summary>
        public static readonly SecurableOperation AdministratorSecurity = 
            CreateOperation(SecuritySecurableOperations.Administrator.Domain, 
            SecuritySecurableOperations.Administrator.Name, 
            Localization.GetDefaultLocalizer()[MetadataIDAdministratorSecurity], 
            SecuritySecurableOperations.Administrator.DefaultPermission);

        /// <summary>
        /// Declared after AdministratorSecurity so static initialization runs that field first, in
        /// textual order.
        /// </summary>
        private static AdministrationSecurableOperations _instance = new AdministrationSecurableOperations();
    }
}
