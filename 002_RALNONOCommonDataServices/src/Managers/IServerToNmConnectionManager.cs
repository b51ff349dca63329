namespace RALNONO.Common.Data.Services.Managers
{
    /// <summary>Watches the server's connection to the network agent.</summary>
    public interface IServerToNmConnectionManager
    {
    }
}
