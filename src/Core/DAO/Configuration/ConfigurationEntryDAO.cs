using System;
using System.Collections.Generic;
using System.Linq;
using BrariVan.Core.BOM;
using BrariVan.Core.BOM.Configuration;
using BrariVan.Core.DataAccess;

namespace BrariVan.Core.DAO.Configuration
{
    /// <summary>
    /// Data access for the configuration entries kept in the database.
    /// </summary>
    public class ConfigurationEntryDAO : DataAccessObject<ConfigurationEntry>
    {
        private static readonly ConfigurationEntryDAO _instance = new ConfigurationEntryDAO();

        public static new ConfigurationEntryDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// Gets the entries whose key is one of the names.
        /// </summary>
        public ConfigurationEntryCollection FindConfigurationEntriesByKeyName(DBSession session, List<string> keyNames)
        {
            string values = String.Join(", ", keyNames.Select((name, i) => "@p" + i));
            return Find(session, "\"Key\" IN (" + values + ")", keyNames.ToArray<object>()).Into(new ConfigurationEntryCollection());
        }
    }

    /// <summary>
    /// Data access for the data types of configuration entries.
    /// </summary>
    public class ConfigurationDataTypeDAO : DataAccessObject<ConfigurationDataType>
    {
        private static readonly ConfigurationDataTypeDAO _instance = new ConfigurationDataTypeDAO();

        public static new ConfigurationDataTypeDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// Gets the integer data type.
        /// </summary>
        public ConfigurationDataType GetIntDataType(DBSession session)
        {
            return FindBy(session, "Name", "Integer")[0];
        }
    }

    /// <summary>
    /// Data access for the configuration types.
    /// </summary>
    public class ConfigurationTypeDAO : DataAccessObject<ConfigurationType>
    {
        private static readonly ConfigurationTypeDAO _instance = new ConfigurationTypeDAO();

        public static new ConfigurationTypeDAO Instance()
        {
            return _instance;
        }

        /// <summary>
        /// Gets the type of the self-service settings.
        /// </summary>
        public ConfigurationType GetSelfServiceType(DBSession session)
        {
            return FindBy(session, "Name", "SelfService")[0];
        }
    }
}
