using System;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Core.Search
{
    /// <summary>
    /// What the terms of a search matched.
    /// </summary>
    [Serializable]
    public class SearchHandler
    {
        private readonly IdCollection _matchedIds;

        /// <summary>
        /// Creates a search that found the rows with those ids.
        /// </summary>
        public SearchHandler(IdCollection matchedIds)
        {
            _matchedIds = matchedIds;
        }

        /// <summary>
        /// Gets the ids of the rows the terms matched, in key order.
        /// </summary>
        public IdCollection MatchedIds
        {
            get { return _matchedIds; }
        }
    }
}
