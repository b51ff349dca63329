/*
 * Gives configuration section types a shared, statically loaded copy of section T and a way to
 * save the configuration. The static constructor runs once per closed type T. It reads the section
 * whose name equals T's simple type name and casts it to T. Settings then hands that one object to
 * every instance, and Save writes the whole shared configuration back.
 */
using System;
using System.Configuration;
using RALNONO.Aspects.CommonAspects;
using log4net;

namespace RALNONO.Common.BaseTypes
{
    public class ConfigurationSectionBase<T> : ConfigurationSection where T : ConfigurationSection
    {
        static readonly ILog _logger = LogManager.GetLogger(typeof(ConfigurationSectionBase<T>));
        /// <summary>
        /// Static, so all instances built on the same T share it; it is null when the section is
        /// absent or is not a T.
        /// </summary>
        private static readonly  T settings;

        [RetryAspect]
        public void Save(ConfigurationSaveMode mode)
        {
            try
            {
                _logger.InfoFormat("@SAVING CONFIG FILE MODE = {0}", mode);
                Config.Save(mode);
            }
            catch(Exception ex)
            {

                throw;
            }
        }


        static ConfigurationSectionBase()
        {
           settings = Config.GetSection(typeof(T).Name) as T;
        }
        
        public static System.Configuration.Configuration Config
        {
            get
            {
                return ConfigurationSingleton.Instance.Config;
            }
        }

        protected T Settings
        {
            get
            {
                return settings;
            }
        }

    }
}
