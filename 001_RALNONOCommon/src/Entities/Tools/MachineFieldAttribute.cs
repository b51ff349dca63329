using System;

namespace RALNONO.Common.Entities.Tools
{
    /// <summary>
    /// This class is needed to store Machine specific information (i.e UI positioning)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class MachineFieldAttribute : Attribute{}
}
