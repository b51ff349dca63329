namespace RALNONO.Common.GlobalReflex.LiteGR.Model
{
    /// <summary>Where a reflex runs.</summary>
    public enum RunOn
    {
        Server,
        Client
    }
}
