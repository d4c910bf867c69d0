using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A Vendor row.
    /// </summary>
    [Serializable]
    public class Vendor : NamedBusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="Vendor"/>.
    /// </summary>
    [Serializable]
    public class VendorInfo : NamedBusinessObjectInfo
    {
    }

    [Serializable]
    public class VendorCollection : List<Vendor>
    {
    }

    [Serializable]
    public class VendorInfoCollection : List<VendorInfo>
    {
    }
}
