/*
 * Static settable strings for layout and serialized grid data, shared process-wide; each is null
 * until assigned.
 */
namespace RALNONO.Common.Helpers
{
    public static class LayoutHelper
    {
        public static string VideoXmlData { get; set; }

        public static string CardholderGridSerialization { get; set; }
        public static string CardholderGridAdditionalData { get; set; }
        public static string EventHistoryGridSerialization { get; set; }
        public static string EventHistoryGridAdditionalData { get; set; }
    }
}
