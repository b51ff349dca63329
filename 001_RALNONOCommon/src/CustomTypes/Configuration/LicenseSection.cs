/*
 * Exposes a licence type setting from a configuration section. It returns "1" and ignores writes
 * while no settings are loaded.
 */
using System.Configuration;
using RALNONO.Common.BaseTypes;

namespace RALNONO.Common.CustomTypes.Configuration
{
    public class LicenseSection : ConfigurationSectionBase<LicenseSection>
    {
        [ConfigurationProperty("LisenceType", DefaultValue = "1")]
        public string LisenceType
        {
            get { return Settings != null ? (string)Settings["LisenceType"] : "1"; }
            set { if (Settings != null) Settings["LisenceType"] = value; }
        }
    }
}
