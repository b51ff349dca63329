using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.NetworksAgent.API.DTO;
using Xunit;

namespace RALNONO.Common.Data.Services.Tests
{
    public class CardholderWebServiceTests
    {
        /// <summary>
        /// The service is made without running its constructor, so the step sees only default field
        /// values. If the private method is renamed, GetMethod gives null and the test fails with a
        /// NullReferenceException.
        /// </summary>
        [Fact]
        public void A_cardholder_task_with_a_fatal_result_ends_as_an_error_even_when_a_controller_reports_a_non_success_status()
        {
            // Three levels of results: task over group over controller. The controller carries the
            // CompleteMemoryReset status and the task carries the fatal flag.
            var controllerResult = new InputsJobResult();
            controllerResult.ControllerResultStatus[Guid.NewGuid()] = MessageResultType.CompleteMemoryReset;
            var groupResult = new InputsJobResult();
            groupResult.ChildsResults.Add(controllerResult);
            var taskResult = new InputsJobResult { IsFatalError = true };
            taskResult.ChildsResults.Add(groupResult);
            var data = new CompleteTaskTriggerData { Results = new List<JobResult> { taskResult } };

            // The end step is worked out from the job results alone, as a completed download reports it.
            var step = typeof(CardholderWebService).GetMethod("ManageEndOfTaskMessage", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(FormatterServices.GetUninitializedObject(typeof(CardholderWebService)),
                        new object[] { data, ActionTypeStep.EndAction, SystemTaskProgressType.CompleteAction });

            // Error, not EndAction: the task's fatal flag decides over what a controller below it
            // reports.
            Assert.Equal(ActionTypeStep.Error, step);
        }
    }
}
