using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A Network row.
    /// </summary>
    [Serializable]
    public class Network : NamedBusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="Network"/>.
    /// </summary>
    [Serializable]
    public class NetworkInfo : NamedBusinessObjectInfo
    {
    }

    [Serializable]
    public class NetworkCollection : List<Network>
    {
    }

    [Serializable]
    public class NetworkInfoCollection : List<NetworkInfo>
    {
    }
}
