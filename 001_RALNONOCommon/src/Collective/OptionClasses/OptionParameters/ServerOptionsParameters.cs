using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.OptionClasses.OptionParameters
{
    /// <summary>An option whose value is a color, as an ARGB number.</summary>
    [DataContract]
    public class ColorOptionParameter : OptionsParameter<int>
    {
        public ColorOptionParameter() { }
        public ColorOptionParameter(string name, int defaultValue) : base(name, defaultValue) { }
    }

    /// <summary>A numeric option that applies only while its condition holds.</summary>
    [DataContract]
    public class ConditionalNumericOptionsParameter : NumericOptionsParameter
    {
        public ConditionalNumericOptionsParameter() { }

        [DataMember]
        public bool IsConditionMet { get; set; }
    }
}
