namespace RALNONO.Common.Data.Services
{
    /// <summary>
    /// Messages shared by the services, each given by its key: a client shows the text that its
    /// own language resources hold under the key.
    /// </summary>
    public static class CommonResources
    {
        public static string ChangingThisParameterForANotAllowedForASlaveReaderAs_0_ => nameof(ChangingThisParameterForANotAllowedForASlaveReaderAs_0_);

        public static string ReaderNameIsRequired => nameof(ReaderNameIsRequired);

        public static string SavingReader => nameof(SavingReader);

        public static string TheController_0_DoesNotSupportTheSlaveFeature_1_WillNotBeSaved => nameof(TheController_0_DoesNotSupportTheSlaveFeature_1_WillNotBeSaved);
    }
}
