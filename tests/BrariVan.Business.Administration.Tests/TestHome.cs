using System;
using System.IO;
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
