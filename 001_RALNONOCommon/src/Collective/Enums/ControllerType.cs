// Enum of RALNONO.Common.Collective.Enums, members as the callers use them (numbers kept where 004's data contracts or 005's API_ enums show them).
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.Enums
{
    [DataContract]
    public enum ControllerType : int
    {
        [EnumMember]
        TPL2D = 1,
        [EnumMember]
        TPL4D = 2,
        [EnumMember]
        Open2D = 3,
        [EnumMember]
        DS216 = 4,
        [EnumMember]
        Mega2D = 5,
        [EnumMember]
        Mega4D = 6,
        [EnumMember]
        TPL2DR = 7,
        [EnumMember]
        TPL4DR = 8,
        [EnumMember]
        Jet2D = 9,
        [EnumMember]
        Jet4D = 10,
        [EnumMember]
        Smart = 11,
        [EnumMember]
        OpenB4 = 12,
        [EnumMember]
        Flash = 13,
        [EnumMember]
        Galaxy_GD_48 = 14,
        [EnumMember]
        Galaxy_GD_96 = 15,
        [EnumMember]
        Galaxy_GD_264 = 16,
        [EnumMember]
        Galaxy_GD_520 = 17,
        [EnumMember]
        Galaxy_G3_48 = 18,
        [EnumMember]
        Galaxy_G3_144 = 19,
        [EnumMember]
        Galaxy_G3_520 = 20,
        [EnumMember]
        Open2D_LC = 21,
        [EnumMember]
        Open1D = 22,
        [EnumMember]
        Open1D_LC = 23,
        [EnumMember]
        Open2D_LC_B4 = 24,
        [EnumMember]
        Open1D_B4 = 25,
        [EnumMember]
        Open1D_LC_B4 = 26,
        [EnumMember]
        Unknown = 255,
        [EnumMember]
        Aalert1000 = 256,
        [EnumMember]
        Mega = 257,
        [EnumMember]
        MegaWeldanix = 258,
        [EnumMember]
        TouchProSybero = 259,
        [EnumMember]
        Open = 260,
        [EnumMember]
        TouchPro4Door = 261,
        [EnumMember]
        DesFire = 262,
        [EnumMember]
        TouchReader = 263,
        [EnumMember]
        Galaxy80 = 264,
        [EnumMember]
        Galaxy128 = 265,
        [EnumMember]
        Galaxy384 = 266,
        [EnumMember]
        GalaxyGD510 = 267,
        [EnumMember]
        GalaxyGD640 = 268,
        [EnumMember]
        GalaxyGD960 = 269,
        [EnumMember]
        Undefined = 270,
        [EnumMember]
        AdvancedPro = 271,
        [EnumMember]
        ACR_MACA_P_TPL2 = 272,
        [EnumMember]
        B400_TPL = 273,
        [EnumMember]
        MEGA2D = 274,
        [EnumMember]
        ACR_MACA_P_DS = 275,
        [EnumMember]
        AgilityPlus = 276,
        [EnumMember]
        AgilityPortal = 277,
        [EnumMember]
        IPDCX = 278,
        [EnumMember]
        VP2100 = 279,
        [EnumMember]
        VP4500 = 280,
        [EnumMember]
        P900 = 281,
        [EnumMember]
        S300 = 282,
        [EnumMember]
        TPL = 283,
        [EnumMember]
        OPENMINIILC = 284,
        [EnumMember]
        OPENMINII = 285,
        [EnumMember]
        OPEN = 286,
        [EnumMember]
        OPENMINIIHLC = 287,
        [EnumMember]
        MEGA = 288,
        [EnumMember]
        JET = 289,
        [EnumMember]
        TPLDR = 290,
        [EnumMember]
        SMART = 291,
        [EnumMember]
        FLASH = 292,
        [EnumMember]
        OPENMINI2LC = 293,
        [EnumMember]
        OPENMINI2 = 294,
        [EnumMember]
        OPEN2 = 295,
        [EnumMember]
        OPENMINI2HLC = 296,
        [EnumMember]
        TPLB = 297,
        [EnumMember]
        TPLDRB = 298,
        [EnumMember]
        MEGAB = 299,
        [EnumMember]
        JETB = 300,
        [EnumMember]
        MegaV2 = 301,
        [EnumMember]
        Intrusion = 302,
        [EnumMember]
        Integrated = 303,
        [EnumMember]
        Biometric = 304
    }
}
