using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A Location row.
    /// </summary>
    [Serializable]
    public class Location : NamedBusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="Location"/>.
    /// </summary>
    [Serializable]
    public class LocationInfo : NamedBusinessObjectInfo
    {
    }

    [Serializable]
    public class LocationCollection : List<Location>
    {
    }

    [Serializable]
    public class LocationInfoCollection : List<LocationInfo>
    {
    }
}
