namespace RALNONO.Common.Data.Services
{
    /// <summary>
    /// The server's error messages, each given by its key: a client shows the text that its own
    /// language resources hold under the key, with the response's parameters in place.
    /// </summary>
    public static class WERES
    {
        public static string AnotherWorkstation_ScreenPreventedTheServerFromDeletingTheAccessGroup_CloseThisWindowWithoutSavingAndTryAgain => nameof(AnotherWorkstation_ScreenPreventedTheServerFromDeletingTheAccessGroup_CloseThisWindowWithoutSavingAndTryAgain);

        public static string CannotChangeAnyMAGWhileAnotherMAGroupOperationIsProcessing => nameof(CannotChangeAnyMAGWhileAnotherMAGroupOperationIsProcessing);

        public static string CannotChangeAnyMAGWhileDownloadingSomeCardGroupToControllers => nameof(CannotChangeAnyMAGWhileDownloadingSomeCardGroupToControllers);

        public static string CannotDeleteAnyAccessGroupWhileAnotherMultipleAccessGroupOperationIsProcessing => nameof(CannotDeleteAnyAccessGroupWhileAnotherMultipleAccessGroupOperationIsProcessing);

        public static string CannotDeleteAnyAccessGroupWhileDownloadingSomeCardGroupToControllers => nameof(CannotDeleteAnyAccessGroupWhileDownloadingSomeCardGroupToControllers);

        public static string TheReader_0_AlreadyUseSomeRelays__1__InTheLiftAccessGroup_2__ThisInstanceCannotBeSaved => nameof(TheReader_0_AlreadyUseSomeRelays__1__InTheLiftAccessGroup_2__ThisInstanceCannotBeSaved);

        public static string TheReader_0_AlreadyUsesTheRelay_1_InTheLiftAccessGroup_2__ThisInstanceCannotBeSaved => nameof(TheReader_0_AlreadyUsesTheRelay_1_InTheLiftAccessGroup_2__ThisInstanceCannotBeSaved);
    }
}
