using System;
using System.IO;
using BrariVan.Core.Credential;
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

        public void Dispose()
        {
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
