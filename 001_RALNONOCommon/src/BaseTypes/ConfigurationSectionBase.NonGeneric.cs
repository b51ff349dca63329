/*
 * Keeps the Configuration in a static field, so a Config set through any instance is shared by all
 * of them, and Save writes that one object.
 */
using System.Configuration;

namespace RALNONO.Common.BaseTypes;

public class ConfigurationSectionBase : ConfigurationSection
{
    #region Fields

    protected static Configuration _config;

    #endregion

    #region Public members

    public Configuration Config
    {
        get => _config;
        set => _config = value;
    }

    public void Save(ConfigurationSaveMode mode)
    {
        Config.Save(mode);
    }

    #endregion

}
