using System;
using System.Collections;
using System.Data;
using System.DirectoryServices.Protocols;
using System.Net;
using System.Text.RegularExpressions;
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

        /// <summary>
        /// The person entries under the location's search base, with their attributes. A location
        /// that cannot be reached or bound to throws the directory's <see cref="LdapException"/>.
        /// </summary>
        public DirectoryObjectCollection SearchForDirectoryObjects(SecurityCredentials credentials, DirectoryLocation location)
        {
            DirectoryObjectCollection objects = new DirectoryObjectCollection();
            using (LdapConnection connection = ConnectDirectory(location))
            {
                connection.Bind();
                SearchRequest request = new SearchRequest(location.SearchBase, "(objectClass=person)", SearchScope.Subtree);
                foreach (SearchResultEntry entry in ((SearchResponse)connection.SendRequest(request)).Entries)
                {
                    DirectoryObject directoryObject = new DirectoryObject();
                    directoryObject.DistinguishedName = entry.DistinguishedName;
                    foreach (DirectoryAttribute attribute in entry.Attributes.Values)
                    {
                        directoryObject.Attributes[attribute.Name] = (string)attribute.GetValues(typeof(string))[0];
                    }
                    objects.Add(directoryObject);
                }
            }
            return objects;
        }

        /// <summary>
        /// The names (with their aliases) of the attribute types the directory's schema offers.
        /// </summary>
        public StringList FetchDirectorySchema(SecurityCredentials credentials, DirectoryLocation directoryLocation)
        {
            StringList names = new StringList();
            using (LdapConnection connection = ConnectDirectory(directoryLocation))
            {
                connection.Bind();
                SearchRequest rootRequest = new SearchRequest("", "(objectClass=*)", SearchScope.Base, "subschemaSubentry");
                SearchResultEntry root = ((SearchResponse)connection.SendRequest(rootRequest)).Entries[0];
                string schemaDN = (string)root.Attributes["subschemaSubentry"][0];
                SearchRequest schemaRequest = new SearchRequest(schemaDN, "(objectClass=subschema)", SearchScope.Base, "attributeTypes");
                SearchResultEntry schema = ((SearchResponse)connection.SendRequest(schemaRequest)).Entries[0];
                foreach (string definition in schema.Attributes["attributeTypes"].GetValues(typeof(string)))
                {
                    foreach (Match name in Regex.Matches(Regex.Match(definition, @"NAME\s+(\([^)]*\)|'[^']*')").Value, "'([^']+)'"))
                    {
                        names.Add(name.Groups[1].Value);
                    }
                }
            }
            return names;
        }

        /// <summary>
        /// An LDAP v3 connection to the location that binds with its bind DN and password.
        /// </summary>
        private static LdapConnection ConnectDirectory(DirectoryLocation location)
        {
            LdapConnection connection = new LdapConnection(new LdapDirectoryIdentifier(location.Host, location.Port));
            connection.AuthType = AuthType.Basic;
            connection.SessionOptions.ProtocolVersion = 3;
            connection.Credential = new NetworkCredential(location.BindDN, location.Password);
            return connection;
        }

        #endregion
    }
}
