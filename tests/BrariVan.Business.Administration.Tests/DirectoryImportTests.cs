/*
 * Checks the directory search, schema fetch and import operations of the Administration component
 * against a live LDAP directory. TestDirectory is an xUnit class fixture: it is built once for all
 * tests of DirectoryImportTests and disposed after them. It runs the start script under tests/ldap
 * only when nothing answers at the configured address, and it stops only a server it started
 * itself. Import tests first write their locations into the component configuration with
 * ConfigureImport, then call ImportDirectoryData and read the resulting users through a fresh
 * session.
 */
using System;
using System.Diagnostics;
using System.DirectoryServices.Protocols;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Xml.Linq;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Configuration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Utility.Common;
using BrariVan.Utility.Encryption;
using Xunit;

namespace BrariVan.Business.Administration.Tests
{
    /// <summary>
    /// The test directory of tests/ldap on BRARIVAN_TEST_LDAP_HOST:BRARIVAN_TEST_LDAP_PORT; started
    /// (and stopped afterwards) when nothing listens there yet.
    /// </summary>
    public sealed class TestDirectory : IDisposable
    {
        /// <summary>
        /// True only when the constructor ran the start script, so Dispose never stops a server
        /// that was already running.
        /// </summary>
        private readonly bool _started;

        public TestDirectory()
        {
            Location = new DirectoryLocation();
            Location.Host = Environment.GetEnvironmentVariable("BRARIVAN_TEST_LDAP_HOST") ?? "127.0.0.1";
            // int.Parse throws FormatException when the variable holds text that is not a number.
            Location.Port = int.Parse(Environment.GetEnvironmentVariable("BRARIVAN_TEST_LDAP_PORT") ?? "3890");
            Location.SearchBase = "ou=People,dc=example,dc=com";
            Location.BindDN = "cn=admin,dc=example,dc=com";
            Location.Password = "secret";
            try
            {
                // If the connection succeeds, a server is already listening and is left alone;
                // only a SocketException leads to starting one.
                new TcpClient(Location.Host, Location.Port).Dispose();
            }
            catch (SocketException)
            {
                Run("start-ldap");
                _started = true;
            }
        }

        public DirectoryLocation Location { get; private set; }

        private static void Run(string script)
        {
            string folder = AppContext.BaseDirectory;
            // Walks up from the test output folder until it finds a folder that holds tests/ldap
            // with the named script.
            while (!File.Exists(Path.Combine(folder, "tests", "ldap", script)))
            {
                // The trailing separator is trimmed first, because GetDirectoryName of a path
                // ending in a separator returns that same folder rather than its parent.
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            using (Process process = Process.Start(Path.Combine(folder, "tests", "ldap", script)))
            {
                // Blocks until the script exits, so the constructor returns only after the start
                // script has finished.
                process.WaitForExit();
            }
        }

        public void Dispose()
        {
            if (_started)
            {
                Run("stop-ldap");
            }
        }
    }

    public class DirectoryImportTests : IClassFixture<TestDirectory>
    {
        private readonly TestDirectory _directory;

        public DirectoryImportTests(TestDirectory directory)
        {
            _directory = directory;
        }

        [Fact]
        public void SearchFindsThePeopleOfTheDirectory()
        {
            using (TestHome home = new TestHome())
            {
                DirectoryObjectCollection people = home.Open().SearchForDirectoryObjects(_directory.Location);

                // The uids are sorted before comparing, so the test does not depend on the order
                // in which the directory returns entries.
                Assert.Equal(new[] { "ada", "alan", "grace" }, people.Select(p => p.GetValue("uid")).OrderBy(u => u));
                Assert.Equal("Ada Lovelace", people.Find(p => p.GetValue("uid") == "ada").GetValue("cn"));
            }
        }

        [Fact]
        public void SchemaListsTheAttributeNames()
        {
            using (TestHome home = new TestHome())
            {
                StringList names = home.Open().FetchDirectorySchema(_directory.Location);

                Assert.Contains("uid", names);
                Assert.Contains("cn", names);
                Assert.Contains("mail", names);
            }
        }

        /// <summary>
        /// Lists the locations, in order, as the directory locations of the component configuration.
        /// </summary>
        private static void ConfigureImport(params DirectoryLocation[] locations)
        {
            // The configuration is looked up and saved under the component's namespace.
            string component = typeof(Administration).Namespace;
            XElement root = RampComponentConfiguration.GetComponentConfiguration(component).ToXml();
            XElement import = root.Elements("section").Single(s => (string)s.Attribute("name") == "DirectoryImport");
            // Location i becomes an item named test plus i in the section's list, and a subsection
            // of the same name holding its host, port, search base, bind DN and encrypted
            // password; i fills placeholder {5}. Values go into the markup unescaped, so a value
            // containing an apostrophe, < or & makes XElement.Parse throw.
            for (int i = 0; i < locations.Length; i++)
            {
                DirectoryLocation location = locations[i];
                import.Element("list").Add(new XElement("item", "test" + i));
                import.Add(XElement.Parse(String.Format("<section name='test{5}'><string name='host' value='{0}'/><string name='port' value='{1}'/>"
                    + "<string name='searchBase' value='{2}'/><string name='bindDN' value='{3}'/><string name='password' value='{4}'/></section>",
                    location.Host, location.Port, location.SearchBase, location.BindDN, ComponentEncryption.EncryptData(location.Password), i)));
            }
            // ImportDirectoryData takes no location, so these saved entries are what the import
            // tests rely on.
            RampComponentConfiguration.SaveComponentConfiguration(component, ConfigurationSection.FromXml(root));
        }

        [Fact]
        public void ImportCreatesUsersOnceAndUpdatesChangedOnes()
        {
            using (TestHome home = new TestHome())
            {
                Administration admin = home.Open();
                ConfigureImport(_directory.Location);
                admin.ImportDirectoryData(true);
                // Reads through a new session opened with admin credentials, and closes it after
                // saving.
                DBSession session = DBSession.OpenNew(new SecurityCredentials("admin")).Connect();
                // Imported users are found by the domain form: 'example\' followed by the uid.
                User ada = admin.GetByDomainUser(session, @"example\ada");
                Assert.Equal(3, admin.GetAllUsers(session).Count);
                Assert.Equal("Ada Lovelace", ada.FullName);
                Assert.Equal("ada@example.com", ada.EMail);
                ada.EMail = "changed@example.com";
                // The email is changed and saved so the second import can be seen to overwrite it.
                session.SaveChanges();
                session.Close();

                // The second import must neither duplicate users, so the count stays 3, nor keep
                // the local email, which is set back from the directory.
                admin.ImportDirectoryData(false);

                session = DBSession.OpenNew(new SecurityCredentials("admin")).Connect();
                Assert.Equal(3, admin.GetAllUsers(session).Count);
                Assert.Equal("ada@example.com", admin.GetByDomainUser(session, @"example\ada").EMail);
                session.Close();
            }
        }

        [Fact]
        public void FailingLocationIsReportedUnlessScheduled()
        {
            using (TestHome home = new TestHome())
            {
                Administration admin = home.Open();
                DirectoryLocation location = new DirectoryLocation();
                location.Host = _directory.Location.Host;
                // Port 1, with no search base or bind DN, is expected to fail to connect, as the
                // LdapException below shows.
                location.Port = 1;
                DirectoryLocation nowhere = new DirectoryLocation();
                nowhere.Host = _directory.Location.Host;
                nowhere.Port = _directory.Location.Port;
                // Uses the right server and credentials but a search base that does not exist in
                // the directory.
                nowhere.SearchBase = "ou=Nowhere,dc=example,dc=com";
                nowhere.BindDN = _directory.Location.BindDN;
                nowhere.Password = _directory.Location.Password;
                // Order matters here: the unknown search base comes first, the unreachable port
                // second and the working location last.
                ConfigureImport(nowhere, location, _directory.Location);

                Assert.Throws<LdapException>(() => admin.SearchForDirectoryObjects(location));
                // With true, the import throws DirectoryOperationException, the type
                // System.DirectoryServices.Protocols uses for an error response from the server.
                // With false, it continues past both failing locations and still imports the three
                // users of the last one.
                Assert.Throws<DirectoryOperationException>(() => admin.ImportDirectoryData(true));
                admin.ImportDirectoryData(false);
                Assert.Equal(3, admin.GetAllUsers(home.Session()).Count);
            }
        }
    }
}
