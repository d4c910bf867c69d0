using System;
using System.Collections.Generic;
using BrariVan.Core.BOM;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A LicenseType row.
    /// </summary>
    [Serializable]
    public class LicenseType : NamedBusinessObject
    {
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
    }
}
