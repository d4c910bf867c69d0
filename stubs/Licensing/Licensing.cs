// Stand-in for the product's licence service (not part of this library). No licence is installed
// on this machine and none can be: every request for the licence is refused.
using System;
using System.Collections.Generic;
using BrariVan.Business.Administration;
using BrariVan.Core.BOM.Administration;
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
            throw new LicenseUnavailableException(AdministrationErrorCode.NoTechnicianLicenseAvailableError, "product");
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// An installed product licence: its serial number and how many licences of each kind it holds.
    /// </summary>
    public class License
    {
        private readonly string _serialNumber;
        private readonly IDictionary<LicenseTypeValue, int> _licenseCounts;

        public License(string serialNumber, IDictionary<LicenseTypeValue, int> licenseCounts)
        {
            _serialNumber = serialNumber;
            _licenseCounts = licenseCounts;
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
        }

        /// <summary>
        /// Gets how many licences of the kind the licence holds; none when it names no such kind.
        /// </summary>
        public int GetLicenseCount(LicenseTypeValue licenseTypeValue)
        {
            int count;
            return _licenseCounts.TryGetValue(licenseTypeValue, out count) ? count : 0;
        }
    }
}
