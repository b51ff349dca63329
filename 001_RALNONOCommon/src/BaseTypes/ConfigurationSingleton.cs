/*
 * Lazily opens the running executable's own configuration, not a per-user one, on the first read
 * of Instance. Every later read returns the same instance and therefore the same Configuration
 * through Config.
 */
using System.Configuration;

namespace RALNONO.Common.BaseTypes;

public class ConfigurationSingleton
{
    #region Constructors

    private ConfigurationSingleton()
    {
        _config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
    }

    #endregion

    #region Public members

    public static ConfigurationSingleton Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ConfigurationSingleton();
            }

            return _instance;
        }
    }

    public Configuration Config => _config;

    #endregion

    #region Fields

    private static ConfigurationSingleton _instance;

    private readonly Configuration _config;

    #endregion

}
