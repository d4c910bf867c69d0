using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A User row: someone the help desk serves, who may hold a self-service licence.
    /// </summary>
    [Serializable]
    public class User : BusinessObject
    {
        private string _login;
        private string _firstName;
        private string _lastName;
        private string _fullName;
        private string _eMail;
        private string _domainUser;
        private string _sid;
        private int _departmentId;
        private int _locationId;
        private bool _selfServiceAuthorized;
        private string _lockIdentifier;

        /// <summary>
        /// Gets or sets the login id.
        /// </summary>
        public string Login
        {
            get { return _login; }
            set { SetValue(ref _login, value); }
        }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set { SetValue(ref _firstName, value); }
        }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set { SetValue(ref _lastName, value); }
        }

        /// <summary>
        /// Gets or sets the full name.
        /// </summary>
        public string FullName
        {
            get { return _fullName; }
            set { SetValue(ref _fullName, value); }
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
        /// Gets or sets the key of the user's department; 0 for none.
        /// </summary>
        public int DepartmentId
        {
            get { return _departmentId; }
            set { SetValue(ref _departmentId, value); }
        }

        /// <summary>
        /// Gets or sets the key of the user's location; 0 for none.
        /// </summary>
        public int LocationId
        {
            get { return _locationId; }
            set { SetValue(ref _locationId, value); }
        }

        /// <summary>
        /// Gets whether the user holds a self-service (EndUser) licence; only the self-service licence
        /// methods give it, and they ask the licence service for a free one.
        /// </summary>
        public bool SelfServiceAuthorized
        {
            get { return _selfServiceAuthorized; }
            internal set { SetValue(ref _selfServiceAuthorized, value); }
        }

        /// <summary>
        /// Gets or sets who holds the edit lock on the user, as its holder named it; null when unlocked.
        /// </summary>
        public string LockIdentifier
        {
            get { return _lockIdentifier; }
            set { SetValue(ref _lockIdentifier, value); }
        }
    }

    /// <summary>
    /// The light view of a <see cref="User"/>.
    /// </summary>
    [Serializable]
    public class UserInfo : BusinessObjectInfo
    {
        private string _login;
        private string _fullName;

        /// <summary>
        /// Gets or sets the login id.
        /// </summary>
        public string Login
        {
            get { return _login; }
            set { _login = value; }
        }

        /// <summary>
        /// Gets or sets the full name.
        /// </summary>
        public string FullName
        {
            get { return _fullName; }
            set { _fullName = value; }
        }
    }

    [Serializable]
    public class UserCollection : List<User>
    {
    }

    /// <summary>
    /// A user with the information an invoice needs: whom to bill, in which department, under which
    /// department number, and where.
    /// </summary>
    [Serializable]
    public class UserWithInvoiceInfo
    {
        private User _user;
        private Department _department;
        private DepartmentNumber _departmentNumber;
        private Location _location;

        /// <summary>
        /// Gets or sets the user.
        /// </summary>
        public User User
        {
            get { return _user; }
            set { _user = value; }
        }

        /// <summary>
        /// Gets or sets the user's department; null when the user has none.
        /// </summary>
        public Department Department
        {
            get { return _department; }
            set { _department = value; }
        }

        /// <summary>
        /// Gets or sets the number (charge code) of the user's department; null when there is none.
        /// </summary>
        public DepartmentNumber DepartmentNumber
        {
            get { return _departmentNumber; }
            set { _departmentNumber = value; }
        }

        /// <summary>
        /// Gets or sets the user's location; null when the user has none.
        /// </summary>
        public Location Location
        {
            get { return _location; }
            set { _location = value; }
        }
    }
}
