/*
 * Tests that an administration object stores file attachments as files under the test home folder,
 * keyed by owner type name, owner id and file name. They also check that it finds attachment
 * records by owner type id and owner id through a database session. Each test opens its own
 * TestHome and disposes it at the end, so files and records stay within that home.
 */
using System.Collections;
using System.IO;
using System.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DAO;
using BrariVan.Core.DataAccess;
using Xunit;

namespace BrariVan.Business.Administration.Tests
{
    public class AttachmentTests
    {
        [Fact]
        public void FileAttachmentsAreStoredReadAndDeleted()
        {
            using (TestHome home = new TestHome())
            {
                Administration administration = home.Open();
                // Owners 7 and 8 both get an "a.txt", so the later checks show that deleting one
                // owner's file leaves the same name under the other owner untouched.
                administration.CreateFileAttachment(new byte[] { 1, 2 }, "Requests", 7, "a.txt");
                administration.CreateFileAttachment(new byte[] { 3 }, "Requests", 7, "b.txt");
                administration.CreateFileAttachment(new byte[] { 4 }, "Requests", 8, "a.txt");

                Assert.Equal(new byte[] { 1, 2 }, administration.GetFileAttachment("Requests", 7, "a.txt"));
                Assert.True(File.Exists(Path.Combine(home.Folder, "Attachments", "Requests", "7", "b.txt")));
                administration.DeleteFileAttachment("Requests", 7, "a.txt");
                // A missing attachment reads back as null instead of throwing.
                Assert.Null(administration.GetFileAttachment("Requests", 7, "a.txt"));
                Assert.Equal(new byte[] { 3 }, administration.GetFileAttachment("Requests", 7, "b.txt"));
                administration.DeleteFileAttachments("Requests", 7);
                Assert.Null(administration.GetFileAttachment("Requests", 7, "b.txt"));
                Assert.Equal(new byte[] { 4 }, administration.GetFileAttachment("Requests", 8, "a.txt"));
                // Owner 9 has nothing stored; both deletes must return without throwing, since
                // nothing is asserted after them.
                administration.DeleteFileAttachment("Requests", 9, "a.txt");
                administration.DeleteFileAttachments("Requests", 9);
            }
        }

        [Fact]
        public void AttachmentRecordsOfAnOwnerAreFound()
        {
            using (TestHome home = new TestHome())
            {
                Administration administration = home.Open();
                DBSession session = DBSession.OpenNew(new SecurityCredentials("admin"));
                // Two records share owner (1, 5), one differs only by owner id and one only by
                // owner type, so the lookup must match both parts.
                foreach (int[] owner in new int[][] { new int[] { 1, 5 }, new int[] { 1, 5 }, new int[] { 1, 6 }, new int[] { 2, 5 } })
                {
                    DataAccessObject<Attachment>.Instance().Persist(session, new Attachment { OwnerTypeId = owner[0], OwnerId = owner[1], Name = "file" + owner[1] });
                }
                session.SaveChanges();

                IList found = administration.FindAttachments(session, 1, 5);

                // The expected ids assume numbering from 1 in persist order; only the first two
                // records belong to owner (1, 5).
                Assert.Equal(new int[] { 1, 2 }, found.Cast<Attachment>().Select(a => a.Id));
                Assert.Empty(administration.FindAttachments(session, 3, 5));
                session.Close();
            }
        }
    }
}
