using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Linq;

namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// A node of the configuration store: named parameters (which can carry named attributes),
    /// child sections, and for the sections kept as plain files their raw content.
    /// Sections read from the store are copies: edits are kept only when the section is stored again.
    /// </summary>
    public class ConfigurationSection
    {
        private readonly string _name;
        private readonly ConfigurationData _configurationData;
        private readonly List<ConfigurationSection> _subsections = new List<ConfigurationSection>();
        private readonly Dictionary<string, ConfigurationParameter> _parameters = new Dictionary<string, ConfigurationParameter>();

        /// <summary>
        /// Creates an empty section.
        /// </summary>
        /// <param name="name">The name of the section.</param>
        /// <param name="path">The path of the section in the store ("/" for a root section); not kept.</param>
        /// <param name="configurationData">The raw content; null for none.</param>
        public ConfigurationSection(string name, string path, ConfigurationData configurationData)
        {
            _name = name;
            _configurationData = configurationData;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets the raw content of a section kept as a plain file; null for the others.
        /// </summary>
        public ConfigurationData ConfigurationData
        {
            get { return _configurationData; }
        }

        #region Subsections

        /// <summary>
        /// Gets the child section of that name, or null.
        /// </summary>
        public ConfigurationSection GetSubsection(string name)
        {
            return _subsections.Find(section => section.Name == name);
        }

        #endregion

        #region Parameters

        /// <summary>
        /// Gets the parameter of that name, or null.
        /// </summary>
        public ConfigurationParameter GetParameter(string name)
        {
            ConfigurationParameter parameter;
            _parameters.TryGetValue(name, out parameter);
            return parameter;
        }

        /// <summary>
        /// Gets the parameters keyed by name.
        /// </summary>
        public IDictionary<string, ConfigurationParameter> GetParameters()
        {
            return _parameters;
        }

        /// <summary>
        /// Gets the string parameter of that name, or null.
        /// </summary>
        public StringConfigurationParameter GetStringParameter(string name)
        {
            return GetParameter(name) as StringConfigurationParameter;
        }

        /// <summary>
        /// Gets the value of the string parameter of that name, or null.
        /// </summary>
        public string GetStringParameterValue(string name)
        {
            StringConfigurationParameter parameter = GetStringParameter(name);
            return parameter == null ? null : parameter.Value;
        }

        /// <summary>
        /// Sets the value of a string parameter, adding the parameter when missing.
        /// </summary>
        public void SetParameterValue(string name, string value)
        {
            GetOrAddStringParameter(name).Value = value;
        }

        /// <summary>
        /// Gets an attribute of a parameter; null when the parameter or the attribute is missing.
        /// </summary>
        public string GetAttributeValue(string parameterName, string attributeName)
        {
            return GetAttributeValue(parameterName, attributeName, false);
        }

        /// <summary>
        /// Gets an attribute of a parameter. When it is missing, throws if required, else gives null.
        /// </summary>
        public string GetAttributeValue(string parameterName, string attributeName, bool required)
        {
            ConfigurationParameter parameter = GetParameter(parameterName);
            string value = null;
            if (parameter != null)
            {
                parameter.Attributes.TryGetValue(attributeName, out value);
            }
            if (value == null && required)
            {
                throw new ApplicationException(String.Format("Attribute {0} of parameter {1} not found in {2}.", attributeName, parameterName, _name));
            }
            return value;
        }

        /// <summary>
        /// Sets an attribute of a parameter, adding a string parameter when missing.
        /// </summary>
        public void SetParameterAttributeValue(string parameterName, string attributeName, string value)
        {
            ConfigurationParameter parameter = GetParameter(parameterName) ?? GetOrAddStringParameter(parameterName);
            parameter.Attributes[attributeName] = value;
        }

        private StringConfigurationParameter GetOrAddStringParameter(string name)
        {
            StringConfigurationParameter parameter = GetStringParameter(name);
            if (parameter == null)
            {
                parameter = new StringConfigurationParameter(name, null);
                _parameters[name] = parameter;
            }
            return parameter;
        }

        #endregion

        #region Store form

        /// <summary>
        /// Replaces the values of this section and of its child sections, in place, by those of
        /// the other section; child sections of the same name stay the same objects.
        /// </summary>
        internal void RestoreFrom(ConfigurationSection source)
        {
            _parameters.Clear();
            foreach (KeyValuePair<string, ConfigurationParameter> parameter in source._parameters)
            {
                _parameters.Add(parameter.Key, parameter.Value);
            }
            List<ConfigurationSection> subsections = new List<ConfigurationSection>();
            foreach (ConfigurationSection sourceSubsection in source._subsections)
            {
                ConfigurationSection subsection = GetSubsection(sourceSubsection.Name);
                if (subsection == null)
                {
                    subsection = sourceSubsection;
                }
                else
                {
                    subsection.RestoreFrom(sourceSubsection);
                }
                subsections.Add(subsection);
            }
            _subsections.Clear();
            _subsections.AddRange(subsections);
        }

        /// <summary>
        /// Reads a section from its XML form: &lt;section name=".."&gt; holding &lt;string name=".." value=".."&gt;,
        /// &lt;list name=".."&gt; with &lt;item&gt; elements, and &lt;section&gt; children; a parameter's
        /// attributes are &lt;attribute name=".." value=".."/&gt; children.
        /// </summary>
        internal static ConfigurationSection FromXml(XElement element)
        {
            ConfigurationSection section = new ConfigurationSection((string)element.Attribute("name"), "/", null);
            foreach (XElement child in element.Elements())
            {
                string name = (string)child.Attribute("name");
                ConfigurationParameter parameter = null;
                switch (child.Name.LocalName)
                {
                    case "section":
                        section._subsections.Add(FromXml(child));
                        break;
                    case "string":
                        parameter = new StringConfigurationParameter(name, (string)child.Attribute("value"));
                        break;
                    case "list":
                        ListConfigurationParameter list = new ListConfigurationParameter(name);
                        foreach (XElement item in child.Elements("item"))
                        {
                            list.Value.Add(item.Value);
                        }
                        parameter = list;
                        break;
                }
                if (parameter != null)
                {
                    foreach (XElement attribute in child.Elements("attribute"))
                    {
                        parameter.Attributes[(string)attribute.Attribute("name")] = (string)attribute.Attribute("value");
                    }
                    section._parameters[name] = parameter;
                }
            }
            return section;
        }

        /// <summary>
        /// Gives the XML form that <see cref="FromXml"/> reads.
        /// </summary>
        internal XElement ToXml()
        {
            XElement element = new XElement("section", new XAttribute("name", _name ?? ""));
            foreach (ConfigurationParameter parameter in _parameters.Values)
            {
                element.Add(parameter.ToXml());
            }
            foreach (ConfigurationSection subsection in _subsections)
            {
                element.Add(subsection.ToXml());
            }
            return element;
        }

        #endregion
    }

    /// <summary>
    /// The raw content of a section kept as a plain file (an INI file, a switch).
    /// </summary>
    public class ConfigurationData
    {
        private byte[] _content;

        public ConfigurationData(byte[] content)
        {
            _content = content;
        }

        /// <summary>
        /// Gets or sets the bytes of the file.
        /// </summary>
        public byte[] Content
        {
            get { return _content; }
            set { _content = value; }
        }
    }

    /// <summary>
    /// A named parameter of a section, with named attributes.
    /// </summary>
    public abstract class ConfigurationParameter
    {
        private readonly string _name;
        private readonly Dictionary<string, string> _attributes = new Dictionary<string, string>();

        protected ConfigurationParameter(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets the attributes keyed by name.
        /// </summary>
        public IDictionary<string, string> Attributes
        {
            get { return _attributes; }
        }

        /// <summary>
        /// Gives the XML form of the parameter.
        /// </summary>
        internal abstract XElement ToXml();

        /// <summary>
        /// Creates the element of the parameter with its name and attributes.
        /// </summary>
        protected XElement CreateElement(string elementName)
        {
            XElement element = new XElement(elementName, new XAttribute("name", _name));
            foreach (KeyValuePair<string, string> attribute in _attributes)
            {
                if (attribute.Value != null)
                {
                    element.Add(new XElement("attribute", new XAttribute("name", attribute.Key), new XAttribute("value", attribute.Value)));
                }
            }
            return element;
        }
    }

    /// <summary>
    /// A parameter holding one text.
    /// </summary>
    public class StringConfigurationParameter : ConfigurationParameter
    {
        private string _value;

        public StringConfigurationParameter(string name, string value)
            : base(name)
        {
            _value = value;
        }

        /// <summary>
        /// Gets or sets the text; null when unset.
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        internal override XElement ToXml()
        {
            XElement element = CreateElement("string");
            if (_value != null)
            {
                element.Add(new XAttribute("value", _value));
            }
            return element;
        }
    }

    /// <summary>
    /// A parameter holding a list of texts.
    /// </summary>
    public class ListConfigurationParameter : ConfigurationParameter
    {
        private readonly Collection<string> _value = new Collection<string>();

        public ListConfigurationParameter(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Gets the texts.
        /// </summary>
        public Collection<string> Value
        {
            get { return _value; }
        }

        internal override XElement ToXml()
        {
            XElement element = CreateElement("list");
            foreach (string item in _value)
            {
                element.Add(new XElement("item", item));
            }
            return element;
        }
    }
}
