using System;

namespace RALNONO.Aspects.Attributes
{
    /// <summary>Runs the method on a background task; the TaskThread aspect under another name.</summary>
    [Serializable]
    public class OnBackgroundAspect : TaskThreadAttribute
    {
    }
}
