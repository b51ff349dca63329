using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.NetworksAgent.API.DTO;
using CardholderStatus = RALNONO.Common.Collective.Enums.CardEnums.CardholderStatus;
using Xunit;

namespace RALNONO.Common.Data.Services.Tests
{
    public class CardholderWebServiceTests
    {
        [Fact]
        public void A_cardholder_task_with_a_fatal_result_ends_as_an_error_even_when_a_controller_reports_a_non_success_status()
        {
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

            Assert.Equal(ActionTypeStep.Error, step);
        }

        [Fact]
        public void A_mag_attachment_update_leaves_out_only_the_cardholders_in_a_temporary_multiple_access_group()
        {
            var mag = Guid.NewGuid();
            var regular = new Cardholder { LastName = "Regular", SecurityGroupUID = mag };
            var temporary = new Cardholder { LastName = "Temporary", SecurityGroupUID = mag };
            var stored = new[]
            {
                new Cardholder(regular.UID) { LastName = "Regular" },
                new Cardholder(temporary.UID) { LastName = "Temporary", Status = (byte)CardholderStatus.TemporaryMultipleAccess }
            };
            List<Cardholder> saved = null;
            var service = NewServiceWithAreaCountDue();
            service.CardholdersRepository = new InterfaceFake<ICardholdersRepository>()
                .OnQuery(() => stored)
                .On("UpdateAll", args => { saved = ((IEnumerable<Cardholder>)args[0]).ToList(); return null; })
                .Object;
            service.CardsRepository = new InterfaceFake<ICardsRepository>().OnQuery(() => new Card[0]).Object;
            var scheduledMags = new InterfaceFake<IScheduledMagRepository>().OnQuery(() => new ScheduledMAG[0]).On("UpdateAll", args => null).Object;
            SetRepositoryFactory(service, new InterfaceFake<IRepositoryFactory>()
                .On("get_CreateScheduledMagRepository", args => new Func<IScheduledMagRepository>(() => scheduledMags))
                .Object);

            service.UpdateCardholdersFromMags(new[] { regular, temporary }, false);

            Assert.Equal(new[] { regular }, saved);
        }

        /// <summary>
        /// The service as the server creates it, with the areas' recount already due (a job ends by
        /// asking for one; the recount itself reads the database).
        /// </summary>
        private static CardholderWebService NewServiceWithAreaCountDue()
        {
            var counter = FormatterServices.GetUninitializedObject(typeof(AreaCounterManager));
            typeof(AreaCounterManager).GetField("_timerIsWorking", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(counter, true);
            typeof(AreaCounterManager).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, counter);
            return new CardholderWebService();
        }

        private static void SetRepositoryFactory(CardholderWebService service, IRepositoryFactory factory)
        {
            typeof(CardholderWebService).BaseType.GetField("_repositoryFactory", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service, factory);
        }
    }
}
