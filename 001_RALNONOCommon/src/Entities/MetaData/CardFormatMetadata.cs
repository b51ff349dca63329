/*
 * Marks every card format property Downloadable and gives all but UID a translation key. With no
 * ChildsField entries, the comparer checks card formats only through their own value properties.
 */
using RALNONO.Common.Attributes.PropertyData;
using RALNONO.Common.Entities.Tools;

namespace RALNONO.Common.Entities.MetaData
{
    public class CardFormatMetadata
    {
        [Downloadable]
        [TranslatedName("CardCodeLength")]
        public object CardCodeLength { get; set; }
        [Downloadable]
        [TranslatedName("CardCodePosition")]
        public object CardCodePosition { get; set; }
        /// <summary>
        /// The translation key is SystemCard, not the property name IsSystemCard.
        /// </summary>
        [Downloadable]
        [TranslatedName("SystemCard")]
        public object IsSystemCard { get; set; }
        [Downloadable]
        [TranslatedName("SiteCodeLength")]
        public object SiteCodeLength { get; set; }
        [Downloadable]
        [TranslatedName("SiteCodePosition")]
        public object SiteCodePosition { get; set; }
        [Downloadable]
        [TranslatedName("SiteCodeValue")]
        public object SiteCodeValue { get; set; }
        [Downloadable]
        public object UID { get; set; }
    }
}
