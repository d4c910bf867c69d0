using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using BrariVan.Utility.Common;

namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// Access to the configuration store: files in the BrariVan folder, one per component
    /// configuration and per technician's preferences (XML), and the system files kept as raw bytes.
    /// A file missing from the folder is read from the defaults shipped in the assembly.
    /// </summary>
    public class Configuration : IDisposable
    {
        private const string DefaultsResourcePrefix = "BrariVan.Core.Configuration.Defaults.";
        private const string LocalizationComponentName = "BrariVan.Core.Localization";

        internal Configuration()
        {
        }

        /// <summary>
        /// Gets a copy of the section the locator names; null when neither the folder nor the
        /// shipped defaults hold it, or when the locator is null.
        /// </summary>
        public ConfigurationSection GetRootSection(ConfigurationLocator locator)
        {
            if (locator == null)
            {
                return null;
            }
            string path = BrariVanHome.Combine(locator.FileName);
            return File.Exists(path) ? ReadSection(locator, File.ReadAllBytes(path)) : GetDefaultRootSection(locator);
        }

        /// <summary>
        /// Stores the section at the locator, replacing what was there.
        /// </summary>
        public void SetSection(ConfigurationLocator locator, ConfigurationSection section)
        {
            string path = BrariVanHome.Combine(locator.FileName);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            if (locator.IsPlainFile)
            {
                File.WriteAllBytes(path, section.ConfigurationData.Content);
            }
            else
            {
                new XDocument(section.ToXml()).Save(path);
            }
        }

        /// <summary>
        /// Gets the text stored for a metadata id in a language, or null. The texts are the string
        /// parameters (named by metadata id) of the "BrariVan.Core.Localization" component
        /// configuration, one subsection per language id (for example "1033"); none ship.
        /// </summary>
        public string GetLocalizedText(int metadataId, int translatId)
        {
            ConfigurationSection texts = GetRootSection(ConfigurationLocatorFactory.GetComponentLocator(LocalizationComponentName));
            ConfigurationSection language = texts == null ? null : texts.GetSubsection(translatId.ToString(CultureInfo.InvariantCulture));
            return language == null ? null : language.GetStringParameterValue(metadataId.ToString(CultureInfo.InvariantCulture));
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Gets a copy of the shipped default of the section, or null when none ships.
        /// </summary>
        internal static ConfigurationSection GetDefaultRootSection(ConfigurationLocator locator)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(DefaultsResourcePrefix + locator.FileName))
            {
                if (stream == null)
                {
                    return null;
                }
                MemoryStream content = new MemoryStream();
                stream.CopyTo(content);
                return ReadSection(locator, content.ToArray());
            }
        }

        private static ConfigurationSection ReadSection(ConfigurationLocator locator, byte[] content)
        {
            if (locator.IsPlainFile)
            {
                return new ConfigurationSection(locator.FileName, "/", new ConfigurationData(content));
            }
            return ConfigurationSection.FromXml(XDocument.Load(new MemoryStream(content)).Root);
        }
    }

    /// <summary>
    /// Hands out <see cref="Configuration"/> instances.
    /// </summary>
    public static class ConfigurationFactory
    {
        public static Configuration GetInstance()
        {
            return new Configuration();
        }
    }

    /// <summary>
    /// The address of a root section in the configuration store: the file that holds it in the
    /// BrariVan folder, and whether that file is plain content or a section in XML.
    /// </summary>
    public class ConfigurationLocator
    {
        private readonly string _fileName;
        private readonly bool _isPlainFile;

        internal ConfigurationLocator(string fileName, bool isPlainFile)
        {
            _fileName = fileName;
            _isPlainFile = isPlainFile;
        }

        /// <summary>
        /// Gets the path of the file, relative to the BrariVan folder.
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
        }

        /// <summary>
        /// Gets whether the section is the raw content of a plain file.
        /// </summary>
        public bool IsPlainFile
        {
            get { return _isPlainFile; }
        }
    }

    /// <summary>
    /// Gives the locators of the store's sections. The registered system keys are
    /// "BrariVanConfig" (Brarivan.cfg) and "MonitorConfig" (TIMonitor.ini); the remote-control key
    /// is "RemoteControlConfig" (RemoteControl.cfg). An unregistered key gives null.
    /// </summary>
    public static class ConfigurationLocatorFactory
    {
        public static ConfigurationLocator GetSystemConfigurationLocator(string key)
        {
            switch (key)
            {
                case "BrariVanConfig":
                    return new ConfigurationLocator("Brarivan.cfg", true);
                case "MonitorConfig":
                    return new ConfigurationLocator("TIMonitor.ini", true);
                default:
                    return null;
            }
        }

        public static ConfigurationLocator GetRemoteControlConfigurationLocator(string key)
        {
            return key == "RemoteControlConfig" ? new ConfigurationLocator("RemoteControl.cfg", true) : null;
        }

        /// <summary>
        /// Gets the locator of a technician's preferences: TechnicianPreferences/&lt;login&gt;.xml.
        /// </summary>
        public static ConfigurationLocator GetTechnicianPreferencesLocator(string userName)
        {
            return new ConfigurationLocator(System.IO.Path.Combine("TechnicianPreferences", userName + ".xml"), false);
        }

        /// <summary>
        /// Gets the locator of a component's configuration: &lt;component name&gt;.xml.
        /// </summary>
        internal static ConfigurationLocator GetComponentLocator(string componentName)
        {
            return new ConfigurationLocator(componentName + ".xml", false);
        }
    }

    /// <summary>
    /// The configurations of the product's components, each a root section stored under the
    /// component's name.
    /// </summary>
    public static class RampComponentConfiguration
    {
        /// <summary>
        /// Gets a copy of the component's stored configuration, or null when it has none.
        /// </summary>
        public static ConfigurationSection GetComponentConfiguration(string componentName)
        {
            using (Configuration configuration = ConfigurationFactory.GetInstance())
            {
                return configuration.GetRootSection(ConfigurationLocatorFactory.GetComponentLocator(componentName));
            }
        }

        /// <summary>
        /// Gets a copy of the component's shipped default configuration, or null when none ships.
        /// </summary>
        public static ConfigurationSection GetDefaultComponentConfiguration(string componentName)
        {
            return Configuration.GetDefaultRootSection(ConfigurationLocatorFactory.GetComponentLocator(componentName));
        }

        /// <summary>
        /// Stores the section as the whole configuration of the component.
        /// </summary>
        public static void SaveComponentConfiguration(string componentName, ConfigurationSection componentRootSection)
        {
            using (Configuration configuration = ConfigurationFactory.GetInstance())
            {
                configuration.SetSection(ConfigurationLocatorFactory.GetComponentLocator(componentName), componentRootSection);
            }
        }
    }
}
