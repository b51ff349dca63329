/*
 * Checks API_Input.GetLogicalStatus for pairs of physical reading and configured normal state. In
 * these cases, a closed contact reads Off when normally closed and On when normally open. A line
 * short or cut is reported as itself. An unknown reading gives Off with an unknown normal state
 * and On with normally closed, and opened with normally closed gives Unknown.
 */
using RALNONO.Server.API.Interface.Dto;
using RALNONO.Server.API.Interface.Entities.Enums;
using Xunit;

namespace RALNONO.Server.API.Interface.Tests
{
    // The inputs job (API_InputsController) shows each input's logical status from its physical state.
    public class InputLogicalStatusTests
    {
        [Theory]
        [InlineData(API_DigitalInputStatus.Closed, API_InputNormalStatus.NormallyClosed, API_InputLogicalStatus.Off)]
        [InlineData(API_DigitalInputStatus.Unknown, API_InputNormalStatus.UnknownState, API_InputLogicalStatus.Off)]
        [InlineData(API_DigitalInputStatus.Closed, API_InputNormalStatus.NormallyOpen, API_InputLogicalStatus.On)]
        [InlineData(API_DigitalInputStatus.Unknown, API_InputNormalStatus.NormallyClosed, API_InputLogicalStatus.On)]
        [InlineData(API_DigitalInputStatus.LineShort, API_InputNormalStatus.NormallyOpen, API_InputLogicalStatus.LineShort)]
        [InlineData(API_DigitalInputStatus.LineCut, API_InputNormalStatus.NormallyClosed, API_InputLogicalStatus.LineCut)]
        [InlineData(API_DigitalInputStatus.Opened, API_InputNormalStatus.NormallyClosed, API_InputLogicalStatus.Unknown)]
        public void LogicalStatusFollowsPhysicalAndNormalState(API_DigitalInputStatus physical, API_InputNormalStatus normal, API_InputLogicalStatus expected)
        {
            // Only the two fields that the status is computed from are set.
            var input = new API_Input { InputPhysicalState = physical, StatusType = normal };

            Assert.Equal(expected, input.GetLogicalStatus());
        }
    }
}
