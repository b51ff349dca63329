namespace RALNONO.Licensing
{
    /// <summary>The controller types (Controller.Type) of the intrusion panels that the licence counts as Galaxy; numbered after ControllerType's last value so that no other controller type matches.</summary>
    public enum PanelTypes
    {
        Edge = 305,
        EdgeLift,
        MOD4,
        MOD8,
        HAD4udv4,
        HADes4ethernet,
        HADes8ethernet
    }
}
