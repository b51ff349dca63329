using RALNONO.Common.GlobalReflex.LiteGR;

namespace RALNONO.Common.Data.Services.Helpers
{
    /// <summary>What the server's services share: the reflex center that runs the global reflexes.</summary>
    public class ServerCommonManager
    {
        public static ServerCommonManager Manager { get; } = new ServerCommonManager();

        public ReflexCenter ReflexCenter { get; set; }
    }
}
