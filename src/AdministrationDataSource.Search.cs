using System;
using System.Collections;
using System.Data;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.BOM.Common;
using BrariVan.Core.BOM.SystemLog;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Core.Search;
using BrariVan.Utility.Common;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: Search.cs

        public SearchHandler SearchUsers(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            throw NotYet("search");
        }

        public DataSet GetUserSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler, IdCollection filteredOutIds)
        {
            throw NotYet("search");
        }

        public DataSet GetUserSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
        {
            throw NotYet("search");
        }

        public SearchHandler SearchDepartments(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            throw NotYet("search");
        }

        public DataSet GetDepartmentSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
        {
            throw NotYet("search");
        }

        public SearchHandler SearchLocations(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            throw NotYet("search");
        }

        public DataSet GetLocationSearchResults(SecurityCredentials credentials, DBSession session, SearchHandler searchHandler)
        {
            throw NotYet("search");
        }

        public SearchHandler SearchTechnicians(SecurityCredentials credentials, DBSession session, string searchTerms)
        {
            throw NotYet("search");
        }

        public DataSet GetTechnicianSearchResults(SecurityCredentials credentials, SecurityCredentials securityCredentials, SearchHandler searchHandler)
        {
            throw NotYet("search");
        }

        public DataSet GetTechnicianSearchResults(SecurityCredentials credentials, SearchHandler searchHandler)
        {
            throw NotYet("search");
        }

        #endregion
    }
}
