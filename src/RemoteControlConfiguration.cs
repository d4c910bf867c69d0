/*
 * Keeps one on/off setting, whether an icon shows while in remote control mode, as a single ASCII
 * switch word that makes up the whole content of a remote control configuration section. Loading
 * decodes that content and treats the setting as on unless the text contains /SILENT. Setting the
 * property raises a flag. SaveChangesCore replaces the content with /NOTSILENT or /SILENT, but
 * only when that flag is set and the section exists.
 */
using System;
using System.Text;

using BrariVan.Core.Configuration;
using BrariVan.Utility.Common;
using BrariVan.Utility.Common.Logging;

namespace BrariVan.Business.Administration
{
    /// <summary>
    /// This class abstracts the remote control configuration for BrariVan.
    /// </summary>
    public class RemoteControlConfiguration : ConfigurationDataHandler
    {
        #region Constants

        /// <summary>
        /// Its presence in the content means the icon is hidden, and the same text also serves as
        /// the update flag's key.
        /// </summary>
        private const string _displayIconKey = "/SILENT";
        private const string _notSilentKey = "/NOTSILENT";

        #endregion

        #region Fields

        // Persistence objects
        private ConfigurationLocator _remoteControlConfigLocator;

        private bool _displayIcon;

        #endregion

        #region Properties

        /// <summary>
        /// Gets/sets whether the icon will be displayed on Windows 
        /// Desktop while in Remote Control-mode.
        /// </summary>
        public bool DisplayIcon
        {
            get { return _displayIcon; }
            set
            {
                if (_displayIcon != value)
                {
                    _displayIcon = value;
                    // The flag is raised only on a real change, but once raised it stays set even
                    // if the value is later set back to what was loaded.
                    ConfigurationUpdateFlags[_displayIconKey] = true;
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new RemoteControlConfiguration instance.
        /// </summary>
        public RemoteControlConfiguration()
            : base(String.Empty)
        {
            _remoteControlConfigLocator = ConfigurationLocatorFactory.GetRemoteControlConfigurationLocator("RemoteControlConfig");
            if (_remoteControlConfigLocator != null)
                LoadRemoteControlConfiguration();
        }

        /// <summary>
        /// Loads the remote control configuration.
        /// </summary>
        private void LoadRemoteControlConfiguration()
        {
            using (Configuration configuration = ConfigurationFactory.GetInstance())
            {
                ConfigurationSection rootSection = configuration.GetRootSection(_remoteControlConfigLocator);
                if (rootSection != null)
                {
                    byte[] content = rootSection.ConfigurationData.Content;
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    string convertedToString = encoding.GetString(content);

                    // Empty content, or any text without /SILENT, gives true. For example,
                    // /NOTSILENT, which saving writes for a shown icon, holds no /SILENT because
                    // its slash is followed by N, so it reloads as true.
                    _displayIcon = ValueUtility.IsEmptyOrNullString(convertedToString) || !convertedToString.Contains(_displayIconKey);
                }
            }
        }

        #endregion

        /// <summary>
        /// Member of base.  Reserve this as an IEditableObject method for setters only.
        /// </summary>
        protected override void SaveChangesCore(ConfigurationSection latestComponentRootSection)
        {
            using (Configuration configuration = ConfigurationFactory.GetInstance())
            {
                ConfigurationSection rootSection = configuration.GetRootSection(_remoteControlConfigLocator);
                if (rootSection != null && ConfigurationUpdateFlags[_displayIconKey])
                {
                    // The whole section content is replaced by this one switch word, so any other
                    // text stored there before is dropped on save.
                    string newKey = _notSilentKey;
                    if (!_displayIcon)
                        newKey = _displayIconKey;

                    byte[] content;
                    ASCIIEncoding encoding = new ASCIIEncoding();
                    content = encoding.GetBytes(newKey);
                    rootSection.ConfigurationData.Content = content;
                    configuration.SetSection(_remoteControlConfigLocator, rootSection);
                }
            }
        }

        public override ConfigurationDataHandler GetDefaultValues()
        {
            // Always throws NotSupportedException, so no default values can be obtained from this
            // handler.
            throw new NotSupportedException("GetDefaultValues not supported for this panel.");
        }
    }
}
