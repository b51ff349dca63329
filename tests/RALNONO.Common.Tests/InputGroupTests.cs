// Timed zone durations.
using System;
using RALNONO.Common.Entities;
using Xunit;
using static RALNONO.Common.Collective.Enums.AlarmZoneEnums;

namespace RALNONO.Common.Tests
{
    public class InputGroupTests
    {
        [Fact]
        public void AdaptDurationTimeForDownload_KeepsTheHoursOfTheRemainder()
        {
            // A fixed start keeps the arithmetic independent of the clock.
            var start = new DateTime(2024, 1, 1, 10, 0, 0);
            var zone = new InputGroup
            {
                ActionType = AlarmZoneActionType.TemporaryManualWithDuration,
                LastOperationDateTime = start,
                ManualActionDurationMinutes = 120,
                ManualActionDurationSeconds = 0
            };

            // Thirty minutes after the last operation, a 120-minute duration leaves 90, expected
            // back in ManualActionDurationMinutes as a short.
            zone.AdaptDurationTimeForDownload(start.AddMinutes(30));

            Assert.Equal((short)90, zone.ManualActionDurationMinutes);
        }
    }
}
