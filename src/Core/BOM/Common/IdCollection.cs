using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Common
{
    /// <summary>
    /// A list of object ids.
    /// </summary>
    [Serializable]
    public class IdCollection : List<int>
    {
    }
}
