using System;

namespace RALNONO.Common.Data.Services
{
    /// <summary>Marks the assembly whose version is the server's version.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class VersionAttribute : Attribute
    {
    }
}
