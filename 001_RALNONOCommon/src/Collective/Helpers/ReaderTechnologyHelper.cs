// Which reader technologies are cameras.
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.Collective.Helpers
{
    public static class ReaderTechnologyHelper
    {
        /// <summary>True for a licence-plate camera.</summary>
        public static bool IsCameraReader(ReaderTechnology technology)
        {
            return technology == ReaderTechnology.SonyLPR26Bits || technology == ReaderTechnology.LPR;
        }
    }
}
