using System;
using System.Collections.Generic;

namespace BrariVan.Utility.Common
{
    /// <summary>
    /// A list of strings.
    /// </summary>
    [Serializable]
    public class StringList : List<string>
    {
    }
}
