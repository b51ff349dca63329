/*
 * Maps card reader function GUIDs to API_ReaderCardType values and back, and decides which reader
 * functions are allowed for cards. Each GUID is a static property parsed from a constant string.
 * The two lookups and the two allowed-checks all compare against these same properties, so
 * changing a value here changes every mapping at once.
 */
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities.Enums;
using System;
using System.Linq.Expressions;

namespace RALNONO.Server.API.Interface.Data
{
    public class API_CardReaderFunctionTypes
    {
        /// <summary>
        /// Expression-bodied, so Guid.Parse runs on every read. The == comparisons below still hold
        /// because Guid compares by content.
        /// </summary>
        public static Guid BiometricUID => Guid.Parse("00000004-0000-0000-0000-000000000000");

        public static Guid LprUID => Guid.Parse("00000008-0000-0000-0000-000000000000");

        public static Guid MagneticUID => Guid.Parse("00000002-0000-0000-0000-000000000000");

        public static Guid SmartCardUID => Guid.Parse("00000800-0000-0000-0000-000000000000");

        public static Guid TypeAUID => Guid.Parse("00000010-0000-0000-0000-000000000000");

        public static Guid TypeBUID => Guid.Parse("00000020-0000-0000-0000-000000000000");

        public static Guid TypeCUID => Guid.Parse("00000040-0000-0000-0000-000000000000");

        public static Guid TypeDUID => Guid.Parse("00000080-0000-0000-0000-000000000000");

        public static Guid TypeEUID => Guid.Parse("00000100-0000-0000-0000-000000000000");

        public static Guid TypeFUID => Guid.Parse("00000200-0000-0000-0000-000000000000");

        public static Guid TypeGUID => Guid.Parse("00000400-0000-0000-0000-000000000000");

        public static Guid TypeHUID => Guid.Parse("00000800-0000-0000-0000-000000000000");

        public static Guid WiegandUID => Guid.Parse("00000001-0000-0000-0000-000000000000");

        /// <summary>
        /// Compares the GUID against each known function in turn and returns the first match.
        /// BiometricUID, LprUID and any unknown GUID fall through to None; for example, TypeCUID
        /// returns TypeC.
        /// </summary>
        public static API_ReaderCardType GetReaderCardTypeByReaderFunctionGuid(Guid cardReaderFunctionGuid)
        {
            if (cardReaderFunctionGuid == WiegandUID)
                return API_ReaderCardType.Wiegand;
            if (cardReaderFunctionGuid == TypeAUID)
                return API_ReaderCardType.TypeA;
            if (cardReaderFunctionGuid == TypeBUID)
                return API_ReaderCardType.TypeB;
            if (cardReaderFunctionGuid == TypeCUID)
                return API_ReaderCardType.TypeC;
            if (cardReaderFunctionGuid == TypeDUID)
                return API_ReaderCardType.TypeD;
            if (cardReaderFunctionGuid == TypeEUID)
                return API_ReaderCardType.TypeE;
            if (cardReaderFunctionGuid == TypeFUID)
                return API_ReaderCardType.TypeF;
            if (cardReaderFunctionGuid == TypeGUID)
                return API_ReaderCardType.TypeG;
            if (cardReaderFunctionGuid == TypeHUID)
                return API_ReaderCardType.TypeH;
            if (cardReaderFunctionGuid == MagneticUID)
                return API_ReaderCardType.Magnetic;
            return API_ReaderCardType.None;
        }

        /// <summary>
        /// Reverse lookup from card type to reader function GUID; unlike the forward lookup it
        /// never yields an empty result.
        /// </summary>
        public static Guid GetReaderFunctionGuidByReaderCardType(API_ReaderCardType readerCardType)
        {
            switch (readerCardType)
            {
                case API_ReaderCardType.Wiegand:
                    return WiegandUID;
                case API_ReaderCardType.TypeA:
                    return TypeAUID;
                case API_ReaderCardType.TypeB:
                    return TypeBUID;
                case API_ReaderCardType.TypeC:
                    return TypeCUID;
                case API_ReaderCardType.TypeD:
                    return TypeDUID;
                case API_ReaderCardType.TypeE:
                    return TypeEUID;
                case API_ReaderCardType.TypeF:
                    return TypeFUID;
                case API_ReaderCardType.TypeG:
                    return TypeGUID;
                case API_ReaderCardType.TypeH:
                    return TypeHUID;
                case API_ReaderCardType.Magnetic:
                    return MagneticUID;
                case API_ReaderCardType.SmartCard13_65MHzUID:
                    return SmartCardUID;
                // None and any unlisted value map to WiegandUID, so None converted here and back
                // comes out as Wiegand, not None.
                default:
                    return WiegandUID;
            }
        }

        /// <summary>
        /// Rejects only the biometric and LPR functions; every other GUID, including Guid.Empty or
        /// an unknown value, counts as allowed.
        /// </summary>
        public static bool IsUIDAllowed(Guid ReaderFunctionGuid)
        {
            return ReaderFunctionGuid != BiometricUID && ReaderFunctionGuid != LprUID;
        }

        /// <summary>
        /// Same rule as IsUIDAllowed, written as an expression tree over API_Card so a LINQ
        /// provider can translate it into a query filter. Keep both in step when the rule changes.
        /// </summary>
        public static Expression<Func<API_Card, bool>> IsReaderFunctionllowedExpression => c =>
                    c.ReaderFunctionUID != BiometricUID && c.ReaderFunctionUID != LprUID;
    }
}
