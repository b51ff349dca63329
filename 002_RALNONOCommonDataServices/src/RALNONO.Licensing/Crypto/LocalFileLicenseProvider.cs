using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using log4net;
using RALNONO.Aspects.Helpers;
using RALNONO.Licensing.Collective;
using RALNONO.Licensing.Contracts;
using RALNONO.Licensing.Core;
using RALNONO.Licensing.Triggers;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;

namespace RALNONO.Licensing.Crypto
{
    /// <summary>
    /// The licence kept in a local file (its licence code), checked by the licensing library. Only
    /// a valid licence is put in force; without one every limit is 0 and every check refuses.
    /// </summary>
    public class LocalFileLicenseProvider : ILicenseProvider
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(LocalFileLicenseProvider));

        private static readonly Lazy<LocalFileLicenseProvider> _currentProvider = new Lazy<LocalFileLicenseProvider>(() =>
            new LocalFileLicenseProvider(
                AppConfigHelper.GetKeyValueOrDefault("LicenseFilePath", Path.Combine(WorkDirectoryHelper.Instance.ProgDataPath, "License.lic")),
                AppConfigHelper.GetKeyValueOrDefault("LicenseValidationKey", string.Empty)));

        private readonly string _validationKey;
        private ILicenseCalculator _licenseCalculator;
        private License _currentLicense;

        public LocalFileLicenseProvider(string licenseFilePath, string validationKey)
        {
            LicenseFilePath = licenseFilePath;
            _validationKey = validationKey;
        }

        public static LocalFileLicenseProvider CurrentProvider => _currentProvider.Value;

        /// <summary>True once the licence in force was canceled; nothing here cancels one.</summary>
        public static bool IsLicenseCanceled { get; private set; }

        public string LicenseFilePath { get; private set; }

        /// <summary>Set, the calculator is given this provider and the licence in force.</summary>
        public ILicenseCalculator LicenseCalculator
        {
            get { return _licenseCalculator; }
            set
            {
                _licenseCalculator = value;
                if (value != null)
                {
                    value.LicenseProvider = this;
                    value.CurrentLicense = CurrentLicense;
                }
            }
        }

        public License CurrentLicense
        {
            get { return _currentLicense; }
            private set
            {
                _currentLicense = value;
                if (LicenseCalculator != null)
                {
                    LicenseCalculator.CurrentLicense = value;
                }
            }
        }

        public ITrigger LicenseViolationTrigger => TriggersCenter.GetTriggerByType(typeof(LicenseViolationTrigger), true);

        /// <summary>The licence of the code in the licence file; null when there is no file.</summary>
        public License GetLicense()
        {
            if (!File.Exists(LicenseFilePath))
            {
                _logger.Warn($"No licence file at {LicenseFilePath}");
                return null;
            }

            var licenseCode = File.ReadAllText(LicenseFilePath).Trim();
            return LicenseValidator.Validate(licenseCode, _validationKey);
        }

        /// <summary>Puts the licence in force when it is valid; returns whether it did.</summary>
        public bool SetLicenseIfValid(License license)
        {
            if (!LicenseValidator.IsValid(license))
            {
                _logger.Error($"Licence refused: {(license == null ? "none" : license.Status.ToString())}");
                return false;
            }

            CurrentLicense = license;
            return true;
        }

        /// <summary>Checks a new licence code; a valid one is stored in the licence file and put in force.</summary>
        public bool SetNewLicense(string licenseCode)
        {
            var license = LicenseValidator.Validate(licenseCode, _validationKey);
            if (!SetLicenseIfValid(license))
            {
                return false;
            }

            File.WriteAllText(LicenseFilePath, licenseCode);
            return true;
        }

        /// <summary>The licence's limit for a feature; 0 without a licence or without that entry.</summary>
        public int CheckFeatureLimit(string feature)
        {
            int limit;
            return CurrentLicense != null && int.TryParse(CurrentLicense[feature], out limit) ? limit : 0;
        }

        public int CheckLimit(string element)
        {
            return CheckFeatureLimit(element);
        }

        public bool CheckElementStatus(int value, string element)
        {
            return CurrentLicense != null && value <= CheckFeatureLimit(element);
        }

        public bool CanWeAddReaders(int count)
        {
            return CanAdd(LicenseFeatures.Readers, count);
        }

        public bool CanSaveBioReaders(int count)
        {
            return CanAdd(LicenseFeatures.BioReaders, count);
        }

        private bool CanAdd(string element, int count)
        {
            if (CurrentLicense == null)
            {
                return false;
            }

            return CheckElementStatus(GetCurrentCount(element) + count, element);
        }

        private int GetCurrentCount(string element)
        {
            int current;
            return LicenseCalculator != null && int.TryParse(LicenseCalculator.GetCurrentState(element), out current) ? current : 0;
        }

        public bool IsIncompatible => GetIncompatibilityKeys().Any();

        /// <summary>
        /// The licence entries that the installation exceeds: a count above its limit, or a
        /// feature in use ("True") that the licence gives as 0 or False.
        /// </summary>
        public List<string> GetIncompatibilityKeys()
        {
            var keys = new List<string>();
            if (CurrentLicense == null || LicenseCalculator == null)
            {
                return keys;
            }

            foreach (var entry in CurrentLicense.Data)
            {
                var state = LicenseCalculator.GetCurrentState(entry.Key);
                int limit, current;
                bool inUse, allowed;
                if (int.TryParse(entry.Value, out limit) && int.TryParse(state, out current))
                {
                    if (current > limit)
                        keys.Add(entry.Key);
                }
                else if (bool.TryParse(state, out inUse) && inUse)
                {
                    if ((bool.TryParse(entry.Value, out allowed) && !allowed) || (int.TryParse(entry.Value, out limit) && limit <= 0))
                        keys.Add(entry.Key);
                }
            }

            return keys;
        }

        /// <summary>Fires the violation trigger when the installation no longer fits the licence.</summary>
        public void CheckCompatibility()
        {
            var incompatibleList = GetIncompatibilityKeys();
            if (incompatibleList.Any())
            {
                LicenseViolationTrigger.Fire(new TriggerData
                {
                    Data = new LicenseViolationTriggerData { ViolationType = ViolationType.Incompatible, IncompatibleList = incompatibleList }
                });
            }
        }
    }
}
