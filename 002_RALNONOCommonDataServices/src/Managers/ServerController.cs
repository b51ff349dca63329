namespace RALNONO.Common.Data.Services.Managers
{
    /// <summary>The server's own view of the system: whether every controller is connected.</summary>
    public class ServerController
    {
        public static ServerController Instance { get; } = new ServerController();

        public bool IsWholeSystemConnected { get; set; }
    }
}
