// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum GuiOperationType : int
    {
        [EnumMember]
        Logout = 0,
        [EnumMember]
        Login = 1,
        [EnumMember]
        DisplayMessage = 2,
        [EnumMember]
        BringToFront = 3,
        [EnumMember]
        PlaySound = 4,
        [EnumMember]
        Close = 5,
        [EnumMember]
        OpenWindow = 6
    }
}
