using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A LicenseType row: one kind of licence, by name and value.
    /// </summary>
    [Serializable]
    public class LicenseType : NamedBusinessObject
    {
        private LicenseTypeValue _value;

        /// <summary>
        /// Gets or sets the kind of licence.
        /// </summary>
        public LicenseTypeValue Value
        {
            get { return _value; }
            set { SetValue(ref _value, value); }
        }
    }

    /// <summary>
    /// The light view of a <see cref="LicenseType"/>.
    /// </summary>
    [Serializable]
    public class LicenseTypeInfo : NamedBusinessObjectInfo
    {
    }

    [Serializable]
    public class LicenseTypeInfoCollection : List<LicenseTypeInfo>
    {
    }

    /// <summary>
    /// The kinds of licence a technician or a user can hold.
    /// </summary>
    public enum LicenseTypeValue
    {
        /// <summary>
        /// No licence: a technician that may not sign in.
        /// </summary>
        None = 0,

        /// <summary>
        /// A licence held by one named technician.
        /// </summary>
        Named = 1,

        /// <summary>
        /// A self-service licence held by a user.
        /// </summary>
        EndUser = 2
    }
}
