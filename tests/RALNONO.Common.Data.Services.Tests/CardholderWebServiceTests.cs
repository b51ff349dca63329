/*
 * Tests three paths of the cardholder service: how the end step of a task is worked out from
 * nested job results, which cardholders UpdateCardholdersFromMags saves, and which biometric data
 * a popup update saves. NewService builds the service over fake repositories and also puts an
 * AreaCounterManager marked as running in place. WithServices swaps the composition container that
 * MefServiceLocator reads for one that exports only the given fakes, then restores it. The
 * CardWebService tests use WithServices too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.CustomTypes.Structs;
using RALNONO.Common.CustomTypes.TriggerData;
using RALNONO.Common.Data.Services.Composition;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Interfaces.WebServices.Biometrics;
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
            // The non-success controller status sits two levels below the task result, and only
            // the task result carries IsFatalError. The expected Error step shows that the fatal
            // flag decides.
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
            var mag = new SecurityGroup();
            var regular = new Cardholder { LastName = "Regular", SecurityGroupUID = mag.UID };
            var temporary = new Cardholder { LastName = "Temporary", SecurityGroupUID = mag.UID };
            // Only the stored copy of the temporary cardholder has the TemporaryMultipleAccess
            // status; the passed copy has none. So the test expects the service to take the status
            // from the store.
            var stored = new[]
            {
                new Cardholder(regular.UID) { LastName = "Regular", SecurityGroupUID = mag.UID },
                new Cardholder(temporary.UID) { LastName = "Temporary", SecurityGroupUID = mag.UID, Status = (byte)CardholderStatus.TemporaryMultipleAccess }
            };
            List<Cardholder> saved = null;
            // saved receives the list that the fake UpdateAll is called with.
            var service = NewService(stored, mag, updated => saved = updated);

            service.UpdateCardholdersFromMags(new[] { regular, temporary }, false);

            Assert.Equal(new[] { regular }, saved);
        }

        /// <summary>
        /// Each row changes only one kind of biometric data, so each flag is checked both set and
        /// unset.
        /// </summary>
        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void A_popup_update_saves_the_biometric_data_that_it_changed(bool facesChanged, bool fingerprintsChanged)
        {
            var mag = new SecurityGroup();
            var cardholder = new Cardholder { LastName = "Popup", SecurityGroupUID = mag.UID, FromPopup = true, CardholderPersonalDetail = new CardholderPersonalDetail() };
            if (facesChanged)
            {
                cardholder.Faces = new List<BioDevFace> { new BioDevFace() };
            }
            if (fingerprintsChanged)
            {
                cardholder.FingerprintData = new FingerprintGroup { CardholderUID = cardholder.UID };
                // The fingerprint group gets one dirty entry, at index 1, as its only change.
                cardholder.FingerprintData[1].IsDirty = true;
            }
            var stored = new[] { new Cardholder(cardholder.UID) { LastName = "Popup", SecurityGroupUID = mag.UID, BioDevCardholder = new BioDevCardholder(cardholder.UID) } };
            bool? savedFingers = null;
            bool? savedFaces = null;
            // The update ends at the biometric save: the job that follows goes to the network
            // manager, which is not here.
            var biometrics = new InterfaceFake<IBiometricWebService>()
                .On("SaveBioDataForCardholder", args => { savedFingers = (bool)args[1]; savedFaces = (bool)args[2]; throw new EndOfTheRun(); })
                .Object;
            // The system service answers None to every check for a running operation.
            var system = new InterfaceFake<ISystemWebService>().On("IsSystemOperationRunning", args => WaitingOperationType.None).Object;
            var service = NewService(stored, mag, updated => { });

            // The biometric fake records its second and third arguments as the fingers and faces
            // flags, then throws EndOfTheRun. The exception passes out of both the update and
            // WithServices, and WithServices still restores the container on the way.
            Assert.Throws<EndOfTheRun>(() => WithServices(() => service.UpdateCardholders(new[] { cardholder }), system, biometrics));

            Assert.Equal(fingerprintsChanged, savedFingers);
            Assert.Equal(facesChanged, savedFaces);
        }

        /// <summary>
        /// The service as the server creates it, over a store that holds the given cardholders, one
        /// multiple-access group, no cards and no scheduled groups; the areas' recount is already
        /// due (a job ends by asking for one; the recount itself reads the database).
        /// </summary>
        private static CardholderWebService NewService(IEnumerable<Cardholder> storedCardholders, SecurityGroup storedMag, Action<List<Cardholder>> onUpdate)
        {
            // An AreaCounterManager built without its constructor, with _timerIsWorking set to
            // true, becomes the static instance.
            var counter = FormatterServices.GetUninitializedObject(typeof(AreaCounterManager));
            typeof(AreaCounterManager).GetField("_timerIsWorking", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(counter, true);
            typeof(AreaCounterManager).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, counter);

            // Unlike the other tests, the real constructor runs here. The repositories are then
            // replaced through their public properties.
            var service = new CardholderWebService();
            service.CardholdersRepository = new InterfaceFake<ICardholdersRepository>()
                .OnQuery(() => storedCardholders)
                .On("UpdateAll", args => { onUpdate(((IEnumerable<Cardholder>)args[0]).ToList()); return null; })
                .Object;
            service.CardsRepository = new InterfaceFake<ICardsRepository>().OnQuery(() => new Card[0]).Object;
            var securityGroups = new InterfaceFake<ISecurityGroupRepository>().OnQuery(() => new[] { storedMag }).Object;
            var scheduledMags = new InterfaceFake<IScheduledMagRepository>().OnQuery(() => new ScheduledMAG[0]).On("UpdateAll", args => null).Object;
            // Each factory getter returns a function that gives the same fake every time it is
            // called.
            var factory = new InterfaceFake<IRepositoryFactory>()
                .On("get_CreateSecurityGroupRepository", args => new Func<ISecurityGroupRepository>(() => securityGroups))
                .On("get_CreateScheduledMagRepository", args => new Func<IScheduledMagRepository>(() => scheduledMags))
                .Object;
            // BaseType is used because the factory field is private to the base class, so it is
            // not found from CardholderWebService.
            typeof(CardholderWebService).BaseType.GetField("_repositoryFactory", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service, factory);
            return service;
        }

        /// <summary>Runs the action with the given services in place of those that the server composes.</summary>
        internal static void WithServices(Action action, ISystemWebService system, IBiometricWebService biometrics = null)
        {
            // MefServiceLocator keeps its container in a static field, so the swap affects the
            // whole process until the field is set back.
            var field = typeof(MefServiceLocator).GetField("_container", BindingFlags.Static | BindingFlags.NonPublic);
            var composed = field.GetValue(null);
            // The new container exports only the given services; biometrics is left out when it is
            // null.
            var container = new CompositionContainer();
            if (biometrics != null)
            {
                container.ComposeExportedValue(biometrics);
            }
            container.ComposeExportedValue(system);
            field.SetValue(null, container);
            try
            {
                action();
            }
            finally
            {
                // Restored in finally, so an action that throws, as in the popup test, does not
                // leave the fakes composed.
                field.SetValue(null, composed);
            }
        }
    }
}
