/*
 * Network storage that switches a network between COM and TCP settings and clears the update
 * status in all networks.
 */
using RALNONO.Common.Entities;
using RALNONO.Common.Collective.Enums;
using System;

namespace RALNONO.Common.Interfaces.Repositories {
    public interface INetworksRepository : IRepository<Network> {
        void ReplaceComToTcp(Guid networkUID, string tcpAddress, int port);
        void ReplaceTcpToCom(Guid networkUID, byte serial);
        void ClearUpdateStatusInAllNetworks();
    }
}
