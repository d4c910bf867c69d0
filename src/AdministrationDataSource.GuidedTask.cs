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
        #region File: GuidedTask.cs

        public void ResetGuidedTaskProgressForTechnician(SecurityCredentials credentials, SecurityCredentials clientCredentials, int technicianIdToReset)
        {
            throw NotYet("look-up lists, policies, announcements, views and logs");
        }

        #endregion
    }
}
