namespace RALNONO.Common.Data.Services
{
    /// <summary>
    /// Messages of the controller service, each given by its key: a client shows the text that its own language resources
    /// hold under the key.
    /// </summary>
    public static class ControllerWebServiceResponse
    {
        public static string ActivateControllers_1_ => nameof(ActivateControllers_1_);
    }
}
