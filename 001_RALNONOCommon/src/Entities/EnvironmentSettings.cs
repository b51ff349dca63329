/*
 * Exposes the isDbLocal flag through a shared, MEF-exported IEnviromentSettings. The flag is read
 * and written on the section object the base class loads once, not on this instance's own values.
 */
using System.ComponentModel.Composition;
using System.Configuration;
using RALNONO.Aspects.CommonAspects;
using RALNONO.Common.BaseTypes;
using RALNONO.Common.Interfaces;
using PostSharp.Patterns.Model;

namespace RALNONO.Common.Entities
{
    [Export(typeof(IEnviromentSettings))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class EnvironmentSettings : ConfigurationSectionBase<EnvironmentSettings>, IEnviromentSettings
    {
        [ConfigurationProperty("isDbLocal", DefaultValue = false)]
        public bool IsDbLocal
        {
            get
            {
                // When no section was loaded, the getter reports true and the setter does nothing.
                return Settings != null ? (bool)Settings["isDbLocal"] : true;
            }
            set
            {
                if (Settings != null) Settings["isDbLocal"] = value;
            }
        }

        public static bool DontWaitForSplit { get; set; }
    }
}
