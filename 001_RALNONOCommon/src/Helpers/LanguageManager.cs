/*
 * Keeps one static language container for the process. Start records the container and sets
 * Started, so callers can check Started before using LanguageContainer, which stays null until
 * then.
 */
using RALNONO.Common.Interfaces;
using RALNONO.Common.Properties;

namespace RALNONO.Common.Helpers
{
    public class LanguageManager
    {
        #region Singleton Implementation
        private static LanguageManager _instance;
        #endregion

        #region Properties
        public static ILiteLanguageContainer LanguageContainer
        {
            get;  private set;
        }

        public static bool Started
        {
            get;  private set;
        }
        #endregion

        #region .ctor
        /// <summary>
        /// Being protected, only Start or a subclass can create an instance.
        /// </summary>
        protected LanguageManager()
        {

        }
        #endregion

        #region Methods
        public static void Start(ILiteLanguageContainer container)
        {
            _instance = new LanguageManager();

            LanguageContainer = container;
            Started = true;
        }
        #endregion
    }
}
