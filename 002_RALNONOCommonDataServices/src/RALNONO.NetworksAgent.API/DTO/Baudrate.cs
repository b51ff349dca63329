namespace RALNONO.NetworksAgent.API.DTO
{
    /// <summary>The serial speed of a site's readers and controllers, in bits per second.</summary>
    public enum Baudrate
    {
        Baud9600 = 9600,
        Baud19200 = 19200,
        Baud38400 = 38400,
        Baud57600 = 57600,
        Baud115200 = 115200
    }
}
