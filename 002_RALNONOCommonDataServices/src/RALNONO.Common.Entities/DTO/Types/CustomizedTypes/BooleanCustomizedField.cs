namespace RALNONO.Common.Entities.DTO.Types.CustomizedTypes
{
    /// <summary>A customized field holding yes or no; its rows carry "BooleanCustomizedField" as their discriminator.</summary>
    public class BooleanCustomizedField : CustomizedField
    {
        public bool? BooleanDefaultValue { get; set; }
    }
}
