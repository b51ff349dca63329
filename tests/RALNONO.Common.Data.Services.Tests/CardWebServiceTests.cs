/*
 * Tests two paths of the card service: updating cards and deleting a group of cards. Each test
 * sets the service's dependencies by reflection on an instance built without its constructor. The
 * first edits a linked card and checks that its cardholder ends up holding the edited card. The
 * second makes the card store fail and waits until the fake system service holds no recorded
 * operation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Data.Services.Managers;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RxTriggers.SignalR.Common;
using Xunit;

namespace RALNONO.Common.Data.Services.Tests
{
    public class CardWebServiceTests
    {
        /// <summary>
        /// The first row changes the code and keeps the technology; the second keeps the stored
        /// code and changes only the technology.
        /// </summary>
        [Theory]
        [InlineData("00C0FFEE", 1)]
        [InlineData("00BADCE5", 2)]
        public void A_linked_card_whose_code_or_technology_changes_goes_to_the_controllers_with_its_cardholder(string newCode, byte newTechnology)
        {
            var cardholder = new Cardholder { UID = Guid.NewGuid(), FirstName = "Ann", LastName = "Lee", SecurityGroupUID = Guid.NewGuid() };
            var readerFunctionUID = Guid.NewGuid();
            var stored = new Card { UID = Guid.NewGuid(), CardholderUID = cardholder.UID, CardCode = "00BADCE5", TechnologyType = 1, Status = 1, ReaderFunctionUID = readerFunctionUID };
            var edited = new Card { UID = stored.UID, CardholderUID = cardholder.UID, CardCode = newCode, TechnologyType = newTechnology, Status = 1, ReaderFunctionUID = readerFunctionUID };

            var cards = new List<Card> { stored };
            var service = (CardWebService)FormatterServices.GetUninitializedObject(typeof(CardWebService));
            // _repository is a non-public property declared on CardWebService itself. Its fake
            // answers queries from the cards list, and UpdateAll replaces that list with what it
            // is given.
            typeof(CardWebService).GetProperty("_repository", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(service, new InterfaceFake<ICardsRepository>()
                    .OnQuery(() => cards)
                    .On("UpdateAll", args => { cards = ((IEnumerable<Card>)args[0]).ToList(); return null; })
                    .Object);
            // TriggersCenter gives one CardLockTrigger to the whole process, so this is the same
            // trigger that any other caller of the center gets.
            typeof(CardWebService).GetField("_lockCardTrigger", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(service, TriggersCenter.GetTriggerByType(typeof(CardLockTrigger)));
            // Looked up on the base type, since a base class's private field is not found through
            // the derived type.
            typeof(BaseWebService<Card>).GetField("_repositoryFactory", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(service, new InterfaceFake<IRepositoryFactory>()
                    .On("get_CreateCardholdersRepository", args => new Func<ICardholdersRepository>(() => new InterfaceFake<ICardholdersRepository>().OnQuery(() => new[] { cardholder }).Object))
                    .Object);
            // The area counts are refreshed by a timer that the server's start arms; here it is taken as armed.
            var areaCounterInstance = typeof(AreaCounterManager).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic);
            var areaCounter = FormatterServices.GetUninitializedObject(typeof(AreaCounterManager));
            typeof(AreaCounterManager).GetField("_timerIsWorking", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(areaCounter, true);
            areaCounterInstance.SetValue(null, areaCounter);
            try
            {
                // The cardholder is loaded with its stored cards for the controllers' message (its job is not stored here: no database).
                service.UpdateCards(new[] { edited });
            }
            finally
            {
                // Clears the singleton so that the fake manager does not stay in place for other
                // tests.
                areaCounterInstance.SetValue(null, null);
            }

            // Passes only if the update attached the edited card, and only that card, to the
            // cardholder that the factory's repository returns.
            Assert.Equal(new[] { edited }, cardholder.Cards);
        }

        [Fact]
        public void A_group_delete_that_fails_in_the_background_leaves_no_system_operation_running()
        {
            var running = new List<Guid>();
            // Records each operation UID passed as the second argument, once, and drops it on
            // removal. The lock is there because the delete does its work in the background.
            var system = new InterfaceFake<ISystemWebService>()
                .On("AddSystemOperation", args => { lock (running) { if (!running.Contains((Guid)args[1])) running.Add((Guid)args[1]); } return null; })
                .On("RemoveSystemOperation", args => { lock (running) { running.Remove((Guid)args[1]); } return null; })
                .Object;
            var service = (CardWebService)FormatterServices.GetUninitializedObject(typeof(CardWebService));
            // Every query throws, so the background work of the delete fails.
            typeof(CardWebService).GetProperty("_repository", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(service, new InterfaceFake<ICardsRepository>()
                    .On("Query", args => { throw new InvalidOperationException("The database is unreachable."); })
                    .Object);
            var released = false;
            CardholderWebServiceTests.WithServices(() =>
            {
                service.DeleteGroupOfCards("00001000", 2, 8, false, ReaderEnums.ReaderFunctionType.Wiegand, true, false);
                // Polls for up to five seconds until no operation is recorded. SpinUntil gives
                // false if time runs out.
                released = SpinWait.SpinUntil(() => { lock (running) { return running.Count == 0; } }, TimeSpan.FromSeconds(5));
            }, system);

            Assert.True(released);
        }
    }
}
