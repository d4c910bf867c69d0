using System;
using System.DirectoryServices.Protocols;
using System.Net;
using System.Text.RegularExpressions;
using BrariVan.Core.Configuration;
using BrariVan.Core.BOM.Administration;
using BrariVan.Core.Credential;
using BrariVan.Core.DataAccess;
using BrariVan.Core.DirectoryImporter;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;
using BrariVan.Utility.Encryption;

namespace BrariVan.Business.Administration
{
    public partial class AdministrationDataSource
    {
        #region File: DirectoryImport.cs

        private const string DirectoryImportSection = "DirectoryImport";
        private const string DirectoryLocationsParameter = "directoryLocations";

        /// <summary>
        /// Imports the people of every directory location the component configuration lists (the
        /// "DirectoryImport" section: its list "directoryLocations" names one subsection per location,
        /// with the string parameters host, port, searchBase, bindDN and password, encrypted). Each
        /// person becomes a user, matched on the domain user (the first dc of the entry's name, a
        /// backslash, its uid); a matched user takes the directory's values, so an unchanged
        /// directory changes nothing.
        /// </summary>
        /// <param name="isRequestedMonitoringCycle">True when someone asked for this run: a location
        /// that fails is then reported to the caller (its exception). False for the monitor's
        /// scheduled cycle: the failure is logged as a warning and the other locations are still
        /// imported. That is all it changes.</param>
        public void ImportDirectoryData(SecurityCredentials credentials, bool isRequestedMonitoringCycle)
        {
            ConfigurationSection importSection = RampComponentConfiguration.GetComponentConfiguration(typeof(Administration).Namespace).GetSubsection(DirectoryImportSection);
            foreach (string locationName in ((ListConfigurationParameter)importSection.GetParameter(DirectoryLocationsParameter)).Value)
            {
                ConfigurationSection locationSection = importSection.GetSubsection(locationName);
                DirectoryLocation location = new DirectoryLocation();
                location.Host = locationSection.GetStringParameterValue("host");
                location.Port = Int32.Parse(locationSection.GetStringParameterValue("port"));
                location.SearchBase = locationSection.GetStringParameterValue("searchBase");
                location.BindDN = locationSection.GetStringParameterValue("bindDN");
                location.Password = ComponentEncryption.DecryptData(locationSection.GetStringParameterValue("password"));
                try
                {
                    DirectoryObjectCollection people = SearchForDirectoryObjects(credentials, location);
                    WithSession(credentials, session =>
                    {
                        ImportDirectoryObjects(credentials, session, people);
                        return people;
                    });
                }
                catch (DirectoryException ex)
                {
                    if (isRequestedMonitoringCycle)
                    {
                        throw;
                    }
                    Log.Warn(ex, "Directory import from " + location.Host + ":" + location.Port + " failed.");
                }
            }
        }

        /// <summary>
        /// Creates a user for each person not known by domain user yet and gives the known ones the
        /// directory's values.
        /// </summary>
        private void ImportDirectoryObjects(SecurityCredentials credentials, DBSession session, DirectoryObjectCollection people)
        {
            foreach (DirectoryObject person in people)
            {
                string domainUser = Regex.Match(person.DistinguishedName, @"(?i)\bdc=([^,]+)").Groups[1].Value + "\\" + person.GetValue("uid");
                User user = GetByDomainUser(credentials, session, domainUser) ?? new User();
                user.DomainUser = domainUser;
                user.Login = person.GetValue("uid");
                user.FirstName = person.GetValue("givenName");
                user.LastName = person.GetValue("sn");
                user.FullName = person.GetValue("cn");
                user.EMail = person.GetValue("mail");
                if (user.Id == 0)
                {
                    CreateUser(credentials, session, user);
                }
            }
            session.SaveChanges();
        }

        /// <summary>
        /// The person entries under the location's search base, with their attributes. A location
        /// that cannot be reached, bound to or searched throws the directory's
        /// <see cref="DirectoryException"/>.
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
