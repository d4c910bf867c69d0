// Stand-in for the product's licence service (not part of this library). No licence is installed
// on this machine and none can be: every request for the licence is refused.
using System;
using BrariVan.Core.Credential;

namespace BrariVan.Core.Licensing
{
    /// <summary>
    /// Hands out clients of the licence service.
    /// </summary>
    public static class LicensingFactory
    {
        public static Licensing GetInstance(SecurityCredentials credentials)
        {
            return new Licensing();
        }
    }

    /// <summary>
    /// A client of the licence service; it always refuses.
    /// </summary>
    public class Licensing : IDisposable
    {
        /// <summary>
        /// Refuses: no licence is installed.
        /// </summary>
        public License GetLicense()
        {
            throw new InvalidOperationException("No product licence is installed.");
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// An installed product licence.
    /// </summary>
    public class License
    {
        public string SerialNumber
        {
            get { return null; }
        }
    }
}
