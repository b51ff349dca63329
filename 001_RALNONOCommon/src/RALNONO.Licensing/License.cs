using System;
using System.Collections.Generic;
using System.Linq;
using LogicNP.CryptoLicensing;

namespace RALNONO.Licensing
{
    /// <summary>
    /// A licence as the licensing library validated it: its status, its expiry and its data, the
    /// features and limits it grants ("Readers" = "50" …).
    /// </summary>
    public class License
    {
        public License(CryptoLicense cryptoLicense)
        {
            LicenseCode = cryptoLicense.LicenseCode;
            Status = cryptoLicense.Status;
            DateExpires = cryptoLicense.DateExpires;
            Data = ParseUserData(cryptoLicense.UserData);
        }

        public string LicenseCode { get; private set; }

        public LicenseStatus Status { get; private set; }

        public DateTime DateExpires { get; private set; }

        public IDictionary<string, string> Data { get; private set; }

        /// <summary>The value of a licence entry; null when the licence has no such entry.</summary>
        public string this[string key]
        {
            get
            {
                string value;
                return key != null && Data.TryGetValue(key, out value) ? value : null;
            }
        }

        /// <summary>The user data holds "key=value" entries separated by ';' or line breaks.</summary>
        private static IDictionary<string, string> ParseUserData(string userData)
        {
            var data = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(userData))
            {
                return data;
            }

            foreach (var entry in userData.Split(new[] { ';', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var separator = entry.IndexOf('=');
                if (separator > 0)
                {
                    data[entry.Substring(0, separator).Trim()] = entry.Substring(separator + 1).Trim();
                }
            }

            return data;
        }

        public override string ToString()
        {
            return $"{Status}, expires {DateExpires:d}, {string.Join(", ", Data.Select(p => p.Key + "=" + p.Value))}";
        }
    }
}
