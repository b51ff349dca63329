namespace RALNONO.Common.Data.Services
{
    /// <summary>
    /// Names of the badge print templates, each given by its key: a client shows the text that its own language resources
    /// hold under the key.
    /// </summary>
    public static class BadgePrintTemplates
    {
        public static string SampleTemplate => nameof(SampleTemplate);
    }
}
