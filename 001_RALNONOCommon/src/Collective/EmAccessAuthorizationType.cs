// Enum of RALNONO.Common.Collective, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective
{
    [DataContract]
    public enum EmAccessAuthorizationType
    {
        [EnumMember]
        NoFourEyesPrinciple = 0
    }
}
