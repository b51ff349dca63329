namespace RALNONO.NetworksAgent.API.DTO.Cards
{
    /// <summary>The state of a card as the network agent downloads it to the controllers.</summary>
    public enum CardStatus
    {
        NotDefined,
        Activated,
        Deactivated,
        Lost,
        Stolen,
        Active,
        Available
    }
}
