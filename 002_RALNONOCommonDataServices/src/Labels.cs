namespace RALNONO.Common.Data.Services
{
    /// <summary>
    /// Labels of the server's messages, each given by its key: a client shows the text that its
    /// own language resources hold under the key.
    /// </summary>
    public static class Labels
    {
        public static string TheCard_0_IsAlreadyInUseBy_1__ => nameof(TheCard_0_IsAlreadyInUseBy_1__);

        public static string TheLicensePlate_0_IsAlreadyInUseBy_1__ => nameof(TheLicensePlate_0_IsAlreadyInUseBy_1__);
    }
}
