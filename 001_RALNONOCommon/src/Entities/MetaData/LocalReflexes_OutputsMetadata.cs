/*
 * Marks all three fields as Downloadable; the class carries no validation attributes.
 */
namespace RALNONO.Common.Entities.MetaData
{
    using RALNONO.Common.Attributes.PropertyData;

    public class LocalReflexes_OutputsMetadata
    {
        [Downloadable]
        public object IsActivated { get; set; }

        [Downloadable]
        public object LocalReflexUID { get; set; }

        [Downloadable]
        public object OutputUID { get; set; }
    }
}
