using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using log4net;
using RALNONO.Licensing.Crypto;
using WcfHelper.Common;

namespace RALNONO.Licensing.Common
{
    /// <summary>
    /// Answers the licence questions of clients from the local provider: the limits of the licence
    /// in force and the installation's current state. Without a valid licence there are no
    /// features and every limit is 0.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public class LicenseService : ILicenseService
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(LicenseService));

        public static LocalFileLicenseProvider LocalProvider { get; set; }

        private static IEnumerable<string> LicensedFeatures =>
            LocalProvider?.CurrentLicense?.Data.Keys ?? Enumerable.Empty<string>();

        public Dictionary<string, string> GetAllFeaturesState()
        {
            return LicensedFeatures.ToDictionary(f => f, GetFeatureState);
        }

        public string GetFeatureState(string featureName)
        {
            var calculator = LocalProvider?.LicenseCalculator;
            return calculator == null ? "Unknown" : calculator.GetCurrentState(featureName);
        }

        public string GetLicenseStringCode()
        {
            return LocalProvider?.CurrentLicense?.LicenseCode ?? string.Empty;
        }

        public void SetNewLicense(string licenseCode)
        {
            if (LocalProvider == null || !LocalProvider.SetNewLicense(licenseCode))
            {
                _logger.Warn("The new licence code was refused");
            }
        }

        /// <summary>A serial is a licence code with the user's data; the answer is whether it was put in force.</summary>
        public string SetSerial(string serial, string userData)
        {
            var accepted = LocalProvider != null && LocalProvider.SetNewLicense(serial);
            return accepted.ToString();
        }

        public string UpdateFeatueLimit(string featureName)
        {
            return (LocalProvider?.CheckFeatureLimit(featureName) ?? 0).ToString();
        }

        public Dictionary<string, string> UpdateFeaturesLimits()
        {
            return LicensedFeatures.ToDictionary(f => f, UpdateFeatueLimit);
        }

        /// <summary>Forgets the workstation of that address, which frees its licence seat.</summary>
        public void RemoveWorkstations(string address)
        {
            XmlServicesConfiguration.Instance.LoadConfiguration();
            var removed = XmlServicesConfiguration.Instance.Servers.RemoveAll(s => s.Role == "GUI" && s.Address == address);
            if (removed > 0)
            {
                XmlServicesConfiguration.Instance.Save();
            }
        }

        /// <summary>
        /// One entry, the feature's limit as the key and its current state as the value; empty
        /// when the licence in force has no such feature.
        /// </summary>
        public Dictionary<string, string> GetFeatureLimitAndState(string feature)
        {
            var result = new Dictionary<string, string>();
            if (LicensedFeatures.Contains(feature))
            {
                result[UpdateFeatueLimit(feature)] = GetFeatureState(feature);
            }

            return result;
        }
    }
}
