using System;
using System.Collections.Generic;
using BrariVan.Core.BOM;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A Technician row.
    /// </summary>
    [Serializable]
    public class Technician : BusinessObject
    {
    }

    /// <summary>
    /// The light view of a <see cref="Technician"/>.
    /// </summary>
    [Serializable]
    public class TechnicianInfo : BusinessObjectInfo
    {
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
