using System;
using System.Collections.Generic;

namespace BrariVan.Core.Configuration
{
    /// <summary>
    /// Base of the configuration handlers. A handler named after a component holds its own copy of
    /// the component's configuration (<see cref="ComponentRootSection"/>), read when it is created;
    /// a handler with no component name (null or empty) keeps its values in stores of its own.
    /// Setters flag what changed; <see cref="SaveChanges"/> writes the flagged values.
    /// </summary>
    public abstract class ConfigurationDataHandler
    {
        private readonly string _componentName;
        private readonly ConfigurationUpdateFlagCollection _configurationUpdateFlags = new ConfigurationUpdateFlagCollection();
        private ConfigurationSection _componentRootSection;
        private bool _isDirty;

        protected ConfigurationDataHandler(string componentName)
        {
            _componentName = componentName;
            if (!String.IsNullOrEmpty(componentName))
            {
                _componentRootSection = RampComponentConfiguration.GetComponentConfiguration(componentName);
            }
        }

        /// <summary>
        /// Gets the name of the component whose configuration the handler edits.
        /// </summary>
        public string ComponentName
        {
            get { return _componentName; }
        }

        /// <summary>
        /// Gets the handler's copy of the component's configuration; null without a component name.
        /// </summary>
        protected ConfigurationSection ComponentRootSection
        {
            get { return _componentRootSection; }
        }

        /// <summary>
        /// Gets the flags of the values changed since the last save; a flag never set reads false.
        /// </summary>
        protected ConfigurationUpdateFlagCollection ConfigurationUpdateFlags
        {
            get { return _configurationUpdateFlags; }
        }

        /// <summary>
        /// Gets or sets whether the handler holds changes not saved yet; a set flag makes it dirty.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty || _configurationUpdateFlags.HasChanges; }
            protected set { _isDirty = value; }
        }

        /// <summary>
        /// Saves the changes: reads the latest stored configuration of the component (which becomes
        /// the handler's <see cref="ComponentRootSection"/>), lets <see cref="SaveChangesCore"/>
        /// write the changes into it and stores it; then clears the flags.
        /// </summary>
        public void SaveChanges()
        {
            ConfigurationSection latestComponentRootSection = null;
            if (!String.IsNullOrEmpty(_componentName))
            {
                latestComponentRootSection = RampComponentConfiguration.GetComponentConfiguration(_componentName);
                _componentRootSection = latestComponentRootSection;
            }
            SaveChangesCore(latestComponentRootSection);
            if (latestComponentRootSection != null)
            {
                RampComponentConfiguration.SaveComponentConfiguration(_componentName, latestComponentRootSection);
            }
            _configurationUpdateFlags.Clear();
            _isDirty = false;
        }

        /// <summary>
        /// Writes the flagged changes; the argument is the latest stored component configuration,
        /// null without a component name.
        /// </summary>
        protected abstract void SaveChangesCore(ConfigurationSection latestComponentRootSection);

        /// <summary>
        /// Gets a new handler of the same kind holding the shipped default values.
        /// </summary>
        public abstract ConfigurationDataHandler GetDefaultValues();

        /// <summary>
        /// Replaces the values of <see cref="ComponentRootSection"/>, in place, by the component's
        /// shipped defaults.
        /// </summary>
        protected void RestoreDefaultValues()
        {
            ConfigurationSection defaults = String.IsNullOrEmpty(_componentName) ? null : RampComponentConfiguration.GetDefaultComponentConfiguration(_componentName);
            if (defaults != null && _componentRootSection != null)
            {
                _componentRootSection.RestoreFrom(defaults);
            }
        }
    }

    /// <summary>
    /// Flags by key; a key never set reads false.
    /// </summary>
    public class ConfigurationUpdateFlagCollection
    {
        private readonly Dictionary<string, bool> _flags = new Dictionary<string, bool>();

        public bool this[string key]
        {
            get
            {
                bool value;
                return _flags.TryGetValue(key, out value) && value;
            }
            set { _flags[key] = value; }
        }

        /// <summary>
        /// Gets whether any flag is set.
        /// </summary>
        public bool HasChanges
        {
            get { return _flags.ContainsValue(true); }
        }

        /// <summary>
        /// Clears every flag.
        /// </summary>
        public void Clear()
        {
            _flags.Clear();
        }
    }
}
