using System;
using System.ComponentModel;
using System.Configuration;
using log4net;

namespace RALNONO.Aspects.Helpers
{
    public static class AppConfigHelper
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(AppConfigHelper));

        /// <summary>
        /// The appSettings value of the key converted to T; the default when the key is missing,
        /// empty or does not convert.
        /// </summary>
        public static T GetKeyValueOrDefault<T>(string key, T defaultValue)
        {
            var text = ConfigurationManager.AppSettings[key];
            if (string.IsNullOrWhiteSpace(text))
            {
                return defaultValue;
            }

            try
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text.Trim());
            }
            catch (Exception ex)
            {
                _logger.Warn($"The setting {key} = <{text}> is not a {typeof(T).Name}; {defaultValue} is used", ex);
                return defaultValue;
            }
        }
    }
}
