using System;

namespace BrariVan.Core.Search
{
    /// <summary>
    /// A search and what its terms matched.
    /// </summary>
    [Serializable]
    public class SearchHandler
    {
    }
}
