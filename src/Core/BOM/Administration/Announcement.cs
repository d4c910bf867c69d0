using System;
using System.Collections.Generic;
using BrariVan.Core.BOM;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A Announcement row.
    /// </summary>
    [Serializable]
    public class Announcement : BusinessObject
    {
    }

    [Serializable]
    public class AnnouncementCollection : List<Announcement>
    {
    }
}
