using System;
using System.Collections.Generic;
using BrariVan.Core.BOM;

namespace BrariVan.Core.BOM.Administration
{
    /// <summary>
    /// A GuidedTaskLog row.
    /// </summary>
    [Serializable]
    public class GuidedTaskLog : BusinessObject
    {
    }

    [Serializable]
    public class GuidedTaskLogCollection : List<GuidedTaskLog>
    {
    }
}
