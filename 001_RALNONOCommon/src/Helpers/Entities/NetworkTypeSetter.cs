/*
 * Sets a network's Type code from its runtime class: 0 for TCPNetwork, 1 for ComNetwork, and other
 * classes are left unchanged.
 */
using RALNONO.Common.Entities;

namespace RALNONO.Common.Helpers.Entities
{
	public static class NetworkTypeSetter
	{
		public static void SetNetworkType(Network network)
		{
			if (network is TCPNetwork)
			{
				network.Type = 0;
			}
			else if (network is ComNetwork)
			{
				network.Type = 1;
			}
		}
	}
}
