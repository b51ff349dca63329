namespace RALNONO.Common.Entities.DTO.Types.CustomizedTypes
{
    /// <summary>A customized field holding a whole number; its rows carry "NumberCustomizedField" as their discriminator.</summary>
    public class NumberCustomizedField : CustomizedField
    {
        public int? NumberDefaultValue { get; set; }
    }
}
