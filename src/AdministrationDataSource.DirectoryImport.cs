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
        #region File: DirectoryImport.cs

        public void ImportDirectoryData(SecurityCredentials credentials, bool isRequestedMonitoringCycle)
        {
            throw NotYet("directory import");
        }

        public DirectoryObjectCollection SearchForDirectoryObjects(SecurityCredentials credentials, DirectoryLocation location)
        {
            throw NotYet("directory import");
        }

        public StringList FetchDirectorySchema(SecurityCredentials credentials, DirectoryLocation directoryLocation)
        {
            throw NotYet("directory import");
        }

        #endregion
    }
}
