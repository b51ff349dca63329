namespace RALNONO.Common.Collective.Enums
{
    /// <summary>The hardware type numbers that the ComSync rows are kept by (IControllersRepository.EmptyComSyncTable takes the number).</summary>
    public static class HardwareTypeId
    {
        public const int LineFeed = 0;
    }
}
