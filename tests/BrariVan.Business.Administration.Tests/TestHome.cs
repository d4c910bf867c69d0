using System;
using System.Collections.Generic;
using System.IO;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using Microsoft.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrariVan.Business.Administration.Tests
{
    /// <summary>
    /// Points BRARIVAN_HOME at a new temporary folder for one test, and removes it afterwards.
    /// </summary>
    public sealed class TestHome : IDisposable
    {
        private readonly List<DBSession> _sessions = new List<DBSession>();

        public TestHome()
        {
            Folder = Path.Combine(Path.GetTempPath(), "brarivan-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("BRARIVAN_HOME", Folder);
        }

        public string Folder { get; private set; }

        /// <summary>
        /// Gets the component the way a caller does.
        /// </summary>
        public Administration Open(string loginName = "admin")
        {
            return AdministrationFactory.GetInstance(new SecurityCredentials(loginName));
        }

        /// <summary>
        /// Opens a new session, closed with the home, so reads see what is stored rather than what
        /// an earlier session tracks.
        /// </summary>
        public DBSession Session()
        {
            DBSession session = DBSession.OpenNew(new SecurityCredentials("admin")).Connect();
            _sessions.Add(session);
            return session;
        }

        public void Dispose()
        {
            _sessions.ForEach(s => s.Close());
            SqliteConnection.ClearAllPools();
            Environment.SetEnvironmentVariable("BRARIVAN_HOME", null);
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
