namespace RALNONO.Common.Entities.DTO.Types.CustomizedTypes
{
    /// <summary>A customized field holding text; its rows carry "StringCustomizedField" as their discriminator.</summary>
    public class StringCustomizedField : CustomizedField
    {
        public string StringDefaultValue { get; set; }
    }
}
