namespace RALNONO.Licensing
{
    /// <summary>The controller types (Controller.Type) of the intrusion panels that the licence counts as Galaxy.</summary>
    public enum PanelTypes
    {
        Edge,
        EdgeLift,
        MOD4,
        MOD8,
        HAD4udv4,
        HADes4ethernet,
        HADes8ethernet
    }
}
