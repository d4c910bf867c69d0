using System;
using BrariVan.Core.BOM.Common;

namespace BrariVan.Core.Search
{
    /// <summary>
    /// A search and what its terms matched.
    /// </summary>
    [Serializable]
    public class SearchHandler
    {
        private readonly string _searchTerms;
        private readonly IdCollection _matchedIds;

        /// <summary>
        /// Creates a search that found the rows with those ids.
        /// </summary>
        public SearchHandler(string searchTerms, IdCollection matchedIds)
        {
            _searchTerms = searchTerms;
            _matchedIds = matchedIds;
        }

        /// <summary>
        /// Gets the terms as the caller gave them.
        /// </summary>
        public string SearchTerms
        {
            get { return _searchTerms; }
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
