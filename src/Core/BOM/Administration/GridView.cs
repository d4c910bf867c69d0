using System;
using System.Collections.Generic;
using BrariVan.Core.BOM;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A GridView row.
    /// </summary>
    [Serializable]
    public class GridView : BusinessObject
    {
    }

    [Serializable]
    public class GridViewCollection : List<GridView>
    {
    }
}
