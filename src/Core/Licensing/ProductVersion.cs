using System;

namespace BrariVan.Core.Licensing
{
    /// <summary>
    /// The version of the running product: the version of this assembly.
    /// </summary>
    public class ProductVersion
    {
        private static readonly ProductVersion _instance = new ProductVersion(typeof(ProductVersion).Assembly.GetName().Version);

        private readonly Version _version;

        private ProductVersion(Version version)
        {
            _version = version;
        }

        /// <summary>
        /// Gets the running product's version.
        /// </summary>
        public static ProductVersion Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// The version as text, for example "1.0.0.0".
        /// </summary>
        public override string ToString()
        {
            return _version.ToString();
        }
    }
}
