using System.Linq;
using System.Collections.Generic;
using System;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Entities;
using RALNONO.Common.Interfaces.Repositories;

namespace RALNONO.Common.Dal.Repository
{
    public class NetworksRepository : RepositoryBase<Network>, INetworksRepository
    {

        /// <summary>Turns a serial network into a TCP network at the given address (one Networks table holds both kinds).</summary>
        public void ReplaceComToTcp(Guid networkUID, string tcpAddress, int port)
        {
            Context.Database.ExecuteSqlCommand(
                "UPDATE [Networks] SET [Discriminator] = 'TCPNetwork', [Type] = {0}, [IPAdress] = {1}, [Port] = {2} WHERE [UID] = {3}",
                (int)NetworkType.TCP, tcpAddress, port, networkUID);
        }

        /// <summary>Turns a TCP network into a serial network on the given port.</summary>
        public void ReplaceTcpToCom(Guid networkUID, byte serial)
        {
            Context.Database.ExecuteSqlCommand(
                "UPDATE [Networks] SET [Discriminator] = 'ComNetwork', [Type] = {0}, [SerialNumber] = {1} WHERE [UID] = {2}",
                (int)NetworkType.Com, serial, networkUID);
        }

        public void ClearUpdateStatusInAllNetworks()
        {
            Context.Database.ExecuteSqlCommand("UPDATE [Networks] SET [UpdateStatus] = 0");
        }
    }
}
