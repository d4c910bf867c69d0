using System;
using System.Collections.Generic;

namespace BrariVan.Core.BOM.Configuration
{
    /// <summary>
    /// A ConfigurationEntry row: a setting kept in the database as a key and a text value, with its
    /// data type and the configuration type it belongs to.
    /// </summary>
    [Serializable]
    public class ConfigurationEntry : BusinessObject
    {
        private string _key;
        private string _value;
        private int _configurationDataTypeId;
        private int _configurationTypeId;
        private ConfigurationDataType _configurationDataType;
        private ConfigurationType _configurationType;

        public string Key
        {
            get { return _key; }
            set { SetValue(ref _key, value); }
        }

        public string Value
        {
            get { return _value; }
            set { SetValue(ref _value, value); }
        }

        public int ConfigurationDataTypeId
        {
            get { return _configurationDataTypeId; }
            set { SetValue(ref _configurationDataTypeId, value); }
        }

        public int ConfigurationTypeId
        {
            get { return _configurationTypeId; }
            set { SetValue(ref _configurationTypeId, value); }
        }

        /// <summary>
        /// Gets or sets the data type; setting it sets <see cref="ConfigurationDataTypeId"/>.
        /// </summary>
        public ConfigurationDataType ConfigurationDataType
        {
            get { return _configurationDataType; }
            set
            {
                _configurationDataType = value;
                ConfigurationDataTypeId = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Gets or sets the configuration type; setting it sets <see cref="ConfigurationTypeId"/>.
        /// </summary>
        public ConfigurationType ConfigurationType
        {
            get { return _configurationType; }
            set
            {
                _configurationType = value;
                ConfigurationTypeId = value == null ? 0 : value.Id;
            }
        }
    }

    [Serializable]
    public class ConfigurationEntryCollection : List<ConfigurationEntry>
    {
    }

    /// <summary>
    /// A ConfigurationDataType row: the type of a configuration entry's value ("Integer", ...).
    /// </summary>
    [Serializable]
    public class ConfigurationDataType : NamedBusinessObject
    {
    }

    /// <summary>
    /// A ConfigurationType row: the group of settings an entry belongs to ("SelfService", ...).
    /// </summary>
    [Serializable]
    public class ConfigurationType : NamedBusinessObject
    {
    }
}
