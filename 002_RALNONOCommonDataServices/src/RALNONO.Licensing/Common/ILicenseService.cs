/*
 * WCF contract that clients use to read and change the licence. LicenseService implements it over
 * LocalFileLicenseProvider and answers every value as a string, limits included.
 */
using System.Collections.Generic;
using System.ServiceModel;

namespace RALNONO.Licensing.Common
{
    /// <summary>The licence web service of the RALNONO server.</summary>
    [ServiceContract]
    public interface ILicenseService
    {
        [OperationContract]
        Dictionary<string, string> GetAllFeaturesState();

        [OperationContract]
        string GetFeatureState(string featureName);

        [OperationContract]
        string GetLicenseStringCode();

        [OperationContract]
        void SetNewLicense(string licenseCode);

        [OperationContract]
        string SetSerial(string serial, string userData);

        /// <summary>
        /// LicenseService reads the limit from the licence in force and returns it as text, or "0"
        /// when there is no licence or no such entry.
        /// </summary>
        [OperationContract]
        string UpdateFeatueLimit(string featureName);

        [OperationContract]
        Dictionary<string, string> UpdateFeaturesLimits();

        [OperationContract]
        void RemoveWorkstations(string address);

        [OperationContract]
        Dictionary<string, string> GetFeatureLimitAndState(string feature);
    }
}
