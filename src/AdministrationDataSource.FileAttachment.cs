/*
 * Attachments are kept as plain files, with one folder per repository name and id under the
 * BrariVan home and one file per attachment name. Every public method builds that folder with
 * AttachmentFolder, so the layout is defined in one place. Reads and deletes check for the file or
 * folder first, so an absent one yields null or does nothing.
 */
using System.Globalization;
using System.IO;
using BrariVan.Core.Credential;
using BrariVan.Utility.Common;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: FileAttachment.cs

        /// <summary>
        /// Reads the attachment; null when there is none of that name.
        /// </summary>
        public byte[] GetFileAttachment(SecurityCredentials credentials, string repositoryName, int Id, string attachmentName)
        {
            string path = Path.Combine(AttachmentFolder(repositoryName, Id), attachmentName);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public void DeleteFileAttachment(SecurityCredentials credentials, string repositoryName, int Id, string attachmentName)
        {
            string path = Path.Combine(AttachmentFolder(repositoryName, Id), attachmentName);
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        public void DeleteFileAttachments(SecurityCredentials credentials, string repositoryName, int Id)
        {
            string folder = AttachmentFolder(repositoryName, Id);
            if (Directory.Exists(folder))
            {
                // The second argument makes the delete recursive, so every attachment of the id is
                // removed together with its folder.
                Directory.Delete(folder, true);
            }
        }

        public void CreateFileAttachment(SecurityCredentials credentials, byte[] fileContent, string repositoryName, int Id, string attachmentName)
        {
            string folder = AttachmentFolder(repositoryName, Id);
            // CreateDirectory does nothing when the folder already exists. WriteAllBytes replaces
            // any file that has the same name.
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, attachmentName), fileContent);
        }

        #endregion

        /// <summary>
        /// Gets the folder of the attachments of (repository, id): &lt;BRARIVAN_HOME&gt;/Attachments/&lt;repositoryName&gt;/&lt;id&gt;.
        /// </summary>
        private static string AttachmentFolder(string repositoryName, int id)
        {
            // The invariant culture keeps the folder name for an id the same whatever culture the
            // server runs under.
            return BrariVanHome.Combine("Attachments", repositoryName, id.ToString(CultureInfo.InvariantCulture));
        }
    }
}
