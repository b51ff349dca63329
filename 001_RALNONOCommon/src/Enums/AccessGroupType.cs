namespace RALNONO.Common.Enums {
    /// <summary>
    /// Implicit values 0 to 3; Door is the default.
    /// </summary>
    public enum AccessGroupType   {
        Door, Lift, Park, ELSGW,
        // Other names of Lift that the web services use.
        LIFT = Lift, LiftAG = Lift
    }
}
