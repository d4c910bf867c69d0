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
        #region File: Configuration.cs

        public bool IsSelfServiceAutoCreateAllowed(SecurityCredentials credentials)
        {
            throw NotYet("users and technicians");
        }

        public TechnicianCollection FindTechniciansWithEmail(SecurityCredentials credentials, DBSession session)
        {
            throw NotYet("users and technicians");
        }

        public UserWithInvoiceInfo GetUserWithInvoiceInfo(SecurityCredentials credentials, DBSession session, int id)
        {
            throw NotYet("users and technicians");
        }

        #endregion
    }
}
