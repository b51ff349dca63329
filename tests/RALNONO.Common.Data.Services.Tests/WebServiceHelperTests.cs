/*
 * Checks WebServiceHelper in three ways. Client cache updates of outputs reach subscribers of the
 * RefreshClientTrigger, carrying every output's related sites or a ReloadAll entry. A change to a
 * single entity is refused while the system service reports a multiple access group update.
 * SendAndReceive subscribes to the trigger, starts the update and waits up to ten seconds for the
 * data that includes the first output.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Triggers;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using Xunit;

namespace RALNONO.Common.Data.Services.Tests
{
    public class WebServiceHelperTests
    {
        [Fact]
        public void A_client_cache_update_of_several_outputs_carries_the_related_sites_of_each_output()
        {
            var outputs = new[]
            {
                new Output { UID = Guid.NewGuid(), RelatedUIDs = new ObservableCollection<string> { "site-a" } },
                new Output { UID = Guid.NewGuid(), RelatedUIDs = new ObservableCollection<string> { "site-b" } }
            };

            var sent = SendAndReceive(outputs, false);

            // The sites come from both outputs, in output order, not only from the first.
            Assert.Equal(new[] { "site-a", "site-b" }, sent.RelatedUIDs);
        }

        [Fact]
        public void A_reload_all_update_is_sent_when_the_first_entity_has_no_related_sites()
        {
            var outputs = Enumerable.Range(0, 11).Select(i => new Output { UID = Guid.NewGuid() }).ToList();
            // Only the first output lacks related sites; its entry in the sent data must ask for a
            // full reload.
            outputs[0].RelatedUIDs = null;

            var sent = SendAndReceive(outputs, true);

            // Data is read as a list of RefreshData, and Single fails unless exactly one entry
            // comes from the first output.
            Assert.True(((List<RefreshData>)sent.Data).Single(r => r.SenderUid == outputs[0].UID).ReloadAll);
        }

        [Fact]
        public void While_a_multiple_access_group_update_runs_the_change_of_a_single_entity_is_refused()
        {
            // The waiting operation that the system service gives while a MAG lock is held.
            var system = new InterfaceFake<ISystemWebService>()
                .On("IsSystemOperationRunning", args => WaitingOperationType.None | WaitingOperationType.MagGroup).Object;
            var response = new ServiceResponse();
            var allowed = true;

            CardholderWebServiceTests.WithServices(
                () => allowed = WebServiceHelper.CheckEntitiesIfChangesAreAllowed(new[] { new Reader { UID = Guid.NewGuid() } }, response), system);

            Assert.False(allowed);
            // The refusal must also be recorded as exactly one error message in the response.
            Assert.Equal("ThisOperationIsNotAllowedWhileUpdatingMultipleAccessGroup", response.ErrorMessages.Single().Message);
        }

        /// <summary>Sends the update and gives the trigger data that reaches the clients with the first entity.</summary>
        private static TriggerData SendAndReceive(IList<Output> outputs, bool usingReloadAll)
        {
            TriggerData received = null;
            using (var arrived = new ManualResetEventSlim())
            using (TriggersCenter.GetTriggerByType(typeof(RefreshClientTrigger)).Subscribe(data =>
            {
                // The trigger is shared, so data from other updates is ignored; only data naming
                // the first output is kept.
                if (((IEnumerable<RefreshData>)data.Data).Any(r => r.SenderUid == outputs[0].UID))
                {
                    received = data;
                    arrived.Set();
                }
            }))
            {
                WebServiceHelper.SendClientCacheUpdate(outputs, usingReloadAll: usingReloadAll);
                // The wait sits inside the using block so the subscription is still live when the
                // data arrives; a timeout fails the test.
                Assert.True(arrived.Wait(TimeSpan.FromSeconds(10)));
            }
            return received;
        }
    }
}
