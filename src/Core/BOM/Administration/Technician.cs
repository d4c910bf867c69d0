using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A Technician row: someone who works the help desk, under the licence type it holds.
    /// </summary>
    [Serializable]
    public class Technician : NamedBusinessObject
    {
        private string _login;
        private string _domainUser;
        private string _sid;
        private string _eMail;
        private int _departmentId;
        private LicenseTypeValue _licenseType;
        private bool _loggedIn;

        /// <summary>
        /// Gets or sets the login.
        /// </summary>
        public string Login
        {
            get { return _login; }
            set { SetValue(ref _login, value); }
        }

        /// <summary>
        /// Gets or sets the Windows account, DOMAIN\account.
        /// </summary>
        public string DomainUser
        {
            get { return _domainUser; }
            set { SetValue(ref _domainUser, value); }
        }

        /// <summary>
        /// Gets or sets the Windows security identifier of the account.
        /// </summary>
        public string Sid
        {
            get { return _sid; }
            set { SetValue(ref _sid, value); }
        }

        /// <summary>
        /// Gets or sets the e-mail address.
        /// </summary>
        public string EMail
        {
            get { return _eMail; }
            set { SetValue(ref _eMail, value); }
        }

        /// <summary>
        /// Gets or sets the key of the technician's department; 0 for none.
        /// </summary>
        public int DepartmentId
        {
            get { return _departmentId; }
            set { SetValue(ref _departmentId, value); }
        }

        /// <summary>
        /// Gets the licence the technician holds; only PersistTechnician and SetLicenseType give
        /// it, and they ask the licence service for a free one.
        /// </summary>
        public LicenseTypeValue LicenseType
        {
            get { return _licenseType; }
            internal set { SetValue(ref _licenseType, value); }
        }

        /// <summary>
        /// Gets or sets whether the technician is signed in; the product's sign-in service keeps it.
        /// </summary>
        public bool LoggedIn
        {
            get { return _loggedIn; }
            set { SetValue(ref _loggedIn, value); }
        }
    }

    /// <summary>
    /// The light view of a <see cref="Technician"/>.
    /// </summary>
    [Serializable]
    public class TechnicianInfo : NamedBusinessObjectInfo
    {
        private string _login;

        /// <summary>
        /// Gets or sets the login.
        /// </summary>
        public string Login
        {
            get { return _login; }
            set { _login = value; }
        }
    }

    [Serializable]
    public class TechnicianCollection : List<Technician>
    {
    }

    [Serializable]
    public class TechnicianInfoCollection : List<TechnicianInfo>
    {
    }
}
