using RALNONO.Common.Entities;

namespace RALNONO.NetworksAgent.API.DTO.Cards
{
    /// <summary>A job that the server hands to the network agent.</summary>
    public class DeleteCardsJob : Job
    {
        public override JobResult GenerateDefaultResult()
        {
            return new DeleteCardsJobResult();
        }
    }
}
