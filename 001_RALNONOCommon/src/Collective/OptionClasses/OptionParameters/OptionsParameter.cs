// The option parameters of the server's option box: one typed value each, with its default (RALNONO.Common.Collective.OptionClasses.OptionParameters).
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALNONO.Common.Collective.OptionClasses.OptionParameters
{
    using RALNONO.Common.Collective.OptionClasses;

    [DataContract]
    public class BoolOptionsParameter : OptionsParameter<bool>
    {
        public BoolOptionsParameter() { }
        public BoolOptionsParameter(string name, bool defaultValue) : base(name, defaultValue) { }
    }

    [DataContract]
    public class DateTimeOptionsParameter : OptionsParameter<DateTime>
    {
        public DateTimeOptionsParameter() { }
        public DateTimeOptionsParameter(string name, DateTime defaultValue) : base(name, defaultValue) { }
    }

    [DataContract]
    public class StringOptionsParameter : OptionsParameter<string>
    {
        public StringOptionsParameter() { }
        public StringOptionsParameter(string name, string defaultValue) : base(name, defaultValue) { }
    }

    [DataContract]
    public class UriOptionsParameter : OptionsParameter<string>
    {
        public UriOptionsParameter() { }
        public UriOptionsParameter(string name, string defaultValue) : base(name, defaultValue) { }
    }

    /// <summary>A number; when it stands for a value of an enum (a baud rate, for example) it also keeps that value's name.</summary>
    [DataContract]
    public class NumericOptionsParameter : OptionsParameter<decimal>
    {
        public NumericOptionsParameter() { }
        public NumericOptionsParameter(string name, decimal defaultValue) : base(name, defaultValue) { }

        [DataMember]
        public string EnumTypeName { get; set; }

        [DataMember]
        public string EnumValueName { get; set; }

        public void SetValueFromEnum(Enum value)
        {
            EnumTypeName = value.GetType().AssemblyQualifiedName;
            EnumValueName = value.ToString();
            Value = Convert.ToDecimal(value);
        }

        /// <summary>Brings the number back to the enum value it names, where it names one.</summary>
        public void SetEnumValue()
        {
            var enumType = EnumTypeName == null ? null : Type.GetType(EnumTypeName);
            if (enumType != null && !string.IsNullOrEmpty(EnumValueName) && Enum.IsDefined(enumType, EnumValueName))
            {
                Value = Convert.ToDecimal(Enum.Parse(enumType, EnumValueName));
            }
        }

        /// <summary>The number as the value of its enum, to be cast to that enum.</summary>
        public int EnumValue
        {
            get { return (int)Value; }
        }

        public int GetEnumIntValue()
        {
            return (int)Value;
        }
    }

    [DataContract]
    public class ShortIntegerOptionParameter : OptionsParameter<short>
    {
        public ShortIntegerOptionParameter() { }
        public ShortIntegerOptionParameter(string name, short defaultValue) : base(name, defaultValue) { }
    }

    [DataContract]
    public class RangeOptionsParameter : OptionsParameter<int>
    {
        public RangeOptionsParameter() { }
        public RangeOptionsParameter(string name, int defaultValue, int minimum, int maximum) : base(name, defaultValue)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        [DataMember]
        public int Minimum { get; set; }

        [DataMember]
        public int Maximum { get; set; }
    }

    [DataContract]
    public class EnumOptionParameter : OptionsParameter<int>
    {
        public EnumOptionParameter() { }
        public EnumOptionParameter(string name, int defaultValue) : base(name, defaultValue) { }
    }

    /// <summary>A choice of one value out of ValuesList.</summary>
    [DataContract]
    public class SelectionOptionsParameter : OptionsParameter<string>
    {
        public SelectionOptionsParameter() { ValuesList = new List<string>(); }
        public SelectionOptionsParameter(string name, string defaultValue) : base(name, defaultValue) { ValuesList = new List<string>(); }

        [DataMember]
        public List<string> ValuesList { get; set; }
    }

    /// <summary>Which message kinds are written to the log.</summary>
    [DataContract]
    public class LogMessageOptions : OptionsParameter<int>
    {
        public LogMessageOptions() { }
        public LogMessageOptions(string name, int defaultValue) : base(name, defaultValue) { }
    }

    /// <summary>A named group of option parameters; each group of the option box derives from it.</summary>
    [DataContract]
    public abstract class OptionsParameterGroup
    {
        [DataMember]
        public string Name { get; set; }

        /// <summary>Sets every parameter of the group to its default value.</summary>
        public abstract void SetDefaults();

        /// <summary>True when a parameter of the group is missing, as after an older version stored the group.</summary>
        public abstract bool AnyMemberNull();
    }
}

namespace RALNONO.Common.Collective.OptionClasses
{
    [DataContract]
    public abstract class OptionsParameter<T>
    {
        protected OptionsParameter()
        {
        }

        protected OptionsParameter(string name, T defaultValue)
        {
            Name = name;
            DefaultValue = defaultValue;
            Value = defaultValue;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public T Value { get; set; }

        [DataMember]
        public T DefaultValue { get; set; }

        /// <summary>The value in force: the set value.</summary>
        public T FinalValue
        {
            get { return Value; }
        }
    }
}
