/*
 * Checks that NetworkWebService.UpdateNetworks passes an edited TCP network with a Baudrate of 0
 * and a changed port on to the repository's UpdateAll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RALNONO.Common.Data.Services.Services;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;
using RALNONO.Common.Interfaces.WebServices;
using Xunit;

namespace RALNONO.Common.Data.Services.Tests
{
    public class NetworkWebServiceTests
    {
        [Fact]
        public void A_network_with_a_baud_rate_of_0_whose_port_changes_is_saved()
        {
            var stored = new TCPNetwork { Name = "Hall", IPAdress = "10.0.0.5", Port = 3001, Baudrate = 0 };
            var edited = new TCPNetwork(stored.UID) { Name = "Hall", IPAdress = "10.0.0.5", Port = 3002, Baudrate = 0 };
            List<Network> saved = null;
            // Created without running a constructor, so only the Repository set below is in place.
            var service = (NetworkWebService)FormatterServices.GetUninitializedObject(typeof(NetworkWebService));
            // The update ends at the save: the network monitor that follows is not here.
            service.Repository = new InterfaceFake<INetworksRepository>()
                .OnQuery<Network>(() => new[] { stored })
                .On("UpdateAll", args => { saved = ((IEnumerable<Network>)args[0]).ToList(); throw new EndOfTheRun(); })
                .Object;
            // The system service fake answers IsSystemOperationRunning with None, the value under
            // which the update goes on to the save.
            CardholderWebServiceTests.WithServices(() => service.UpdateNetworks(new[] { edited }),
                new InterfaceFake<ISystemWebService>().On("IsSystemOperationRunning", args => WaitingOperationType.None).Object);

            // saved stays null unless UpdateAll was reached, and must then hold just the edited
            // network.
            Assert.Equal(new Network[] { edited }, saved);
        }
    }
}
