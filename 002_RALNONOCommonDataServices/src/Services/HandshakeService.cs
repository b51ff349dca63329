/*
 * Registers a calling server in the shared XML services configuration and gives peers this host's
 * own definition. AACSServer reloads the configuration, then adds and saves an unknown server
 * unless the Workstations limit is zero and the address is foreign.
 */
using System.Linq;
using WcfHelper.Common;
using RALNONO.Licensing.Common;

namespace RALNONO.Common.Data.Services.Services
{
    public class HandshakeService : IHandshakeService
    {
        #region IHandshakeService Members

        public string AACSServer(ServerDefinition serverDefinition)
        {
            
            int expiresDays = LicenseService.LocalProvider.CheckFeatureLimit("Workstations");

            XmlServicesConfiguration.Instance.LoadConfiguration(); // reload it in case changes made elsewhere

            // Matching is by Name only, so a known name is accepted without its address being
            // compared or updated.
            var existDefinition = XmlServicesConfiguration.Instance.Servers.FirstOrDefault(p => p.Name == serverDefinition.Name);
            if (existDefinition != null)
            {
            }
            else
            {

               // A zero limit still lets this host register its own address.
               if (expiresDays == 0 && serverDefinition.Address != XmlServicesConfiguration.Instance.SelfDefinition.Address)
               {
                   return "licenseViolation";
               }

                XmlServicesConfiguration.Instance.Servers.Add(serverDefinition);
                XmlServicesConfiguration.Instance.Save();
            }

            // Returned for known names and newly saved ones alike.
            return "true";
        }

        public ServerDefinition GetDefinition()
        {
            var selfDefinition = XmlServicesConfiguration.Instance.SelfDefinition;
            return selfDefinition;
        }

        #endregion
    }
}
