// Stand-in for the PostSharp library (a compile-time weaver): plain types only, nothing is woven.
namespace PostSharp.Aspects.Internals
{
    /// <summary>The arguments of a call with one parameter.</summary>
    public class Arguments<T0> : Arguments
    {
        public T0 Arg0 { get; set; }

        public override int Count => 1;

        public override object this[int index]
        {
            get => index == 0 ? Arg0 : throw new System.ArgumentOutOfRangeException(nameof(index));
            set
            {
                if (index != 0)
                    throw new System.ArgumentOutOfRangeException(nameof(index));
                Arg0 = (T0)value;
            }
        }

        public override object[] ToArray()
        {
            return new object[] { Arg0 };
        }
    }
}
