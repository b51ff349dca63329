namespace RALNONO.Aspects.Arguments
{
    /// <summary>
    /// Passed among a method's arguments to steer the exception aspect of that call: with
    /// MaskThrowMessage set, no exception message is sent for it.
    /// </summary>
    public class AspectMethodArgument
    {
        public bool MaskThrowMessage { get; set; }
    }
}
