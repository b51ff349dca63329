// Stand-in for the global reflex engine (the rule engine that runs reflexes is not rebuilt here): the members the server calls.
namespace RALNONO.Common.GlobalReflex.GR.Managers
{
    /// <summary>The weekly programs that the reflexes read; one manager serves the process.</summary>
    public abstract class BaseWeeklyProgramGrCacheManager
    {
        public static BaseWeeklyProgramGrCacheManager Instance { get; private set; }

        public static void Init(BaseWeeklyProgramGrCacheManager manager)
        {
            Instance = manager;
        }
    }

    /// <summary>The server's manager, that reads the weekly programs from the database.</summary>
    public class WeeklyProgramGrCacheManagerOnServer : BaseWeeklyProgramGrCacheManager
    {
    }
}
