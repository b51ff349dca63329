/*
 * Settings with a local-database switch, saved with a System.Configuration save mode.
 */
using System.Configuration;

namespace RALNONO.Common.Interfaces {
    public interface IEnviromentSettings {
        bool IsDbLocal { get; set; }
        void Save(ConfigurationSaveMode mode);
    }

}
