// Enum of RALNONO.Common.Collective.Enums.CardEnums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    public static partial class CardEnums
    {
        [DataContract(Name = "CardholderDeleteMode", Namespace = "http://schemas.datacontract.org/2004/07/RALNONO.Common.Collective.Enums.CardEnums")]
        public enum CardholderDeleteMode : int
        {
            [EnumMember]
            DeleteCardholders = 0,
            [EnumMember]
            DeleteCardholdersAndCards = 1,
            [EnumMember]
            ArchiveCardholders = 2,
            [EnumMember]
            ArchiveCardholdersAndDeleteCards = 3,
            [EnumMember]
            DeleteCards = 4,
            [EnumMember]
            DetachCardsFromCardholders = 5,
            [EnumMember]
            DetachCardsAndDownloadCardholders = 6,
            [EnumMember]
            None = 7,
            [EnumMember]
            RemoveAndDelete = 8,
            [EnumMember]
            DeleteOnly = 9,
            [EnumMember]
            RemoveCardOnly = 10,
            [EnumMember]
            Remove = 11,
            [EnumMember]
            Delete = 12,
            [EnumMember]
            ReplaceLost = 13,
            [EnumMember]
            UnassignCard = 14,
            [EnumMember]
            ReleaseRoom = 15,
            [EnumMember]
            ReplaceCompromised = 16,
            [EnumMember]
            Archive = 17,
            [EnumMember]
            MovingToNewSG = 18
        }
    }
}
