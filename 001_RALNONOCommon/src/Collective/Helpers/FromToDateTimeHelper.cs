// Whether two temporary entities' validity periods overlap.
using RALNONO.Common.Collective.Interfaces;

namespace RALNONO.Common.Collective.Helpers
{
    public static class FromToDateTimeHelper
    {
        /// <summary>
        /// True when the two periods share a moment. A missing start reaches back without end and a
        /// missing end reaches forward without end.
        /// </summary>
        public static bool IsTimeConcurrent(IFromToValid first, IFromToValid second)
        {
            var firstStartsBeforeSecondEnds = !first.FromDateValid.HasValue || !second.ToDateValid.HasValue || first.FromDateValid.Value <= second.ToDateValid.Value;
            var secondStartsBeforeFirstEnds = !second.FromDateValid.HasValue || !first.ToDateValid.HasValue || second.FromDateValid.Value <= first.ToDateValid.Value;
            return firstStartsBeforeSecondEnds && secondStartsBeforeFirstEnds;
        }
    }
}
