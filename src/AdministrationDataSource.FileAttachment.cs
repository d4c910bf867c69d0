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
        #region File: FileAttachment.cs

        public byte[] GetFileAttachment(SecurityCredentials credentials, string repositoryName, int Id, string attachmentName)
        {
            throw NotYet("file attachments");
        }

        public void DeleteFileAttachment(SecurityCredentials credentials, string repositoryName, int Id, string attachmentName)
        {
            throw NotYet("file attachments");
        }

        public void DeleteFileAttachments(SecurityCredentials credentials, string repositoryName, int Id)
        {
            throw NotYet("file attachments");
        }

        public void CreateFileAttachment(SecurityCredentials credentials, byte[] fileContent, string repositoryName, int Id, string attachmentName)
        {
            throw NotYet("file attachments");
        }

        #endregion
    }
}
