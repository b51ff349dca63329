/*
 * Holds string keys naming unique-name comparers, one per entity kind.
 */
namespace RALNONO.Common.Validation.Constants
{
    public static class UniqueNameComparersName
    {
        /// <summary>
        /// Each value equals its own field name, so renaming a field without changing its value
        /// breaks that match. Being const, the values are compiled into referencing assemblies, so
        /// changing one needs those assemblies rebuilt.
        /// </summary>
        public const string ControllerNameComparer = "ControllerNameComparer";
        public const string WeeklyProgramNameComparer = "WeeklyProgramNameComparer";
        public const string AccessGroupNameComparer = "AccessGroupNameComparer";
        public const string VisitNameComparer = "VisitNameComparer";
        public const string ProfileNameComparer = "ProfileNameComparer";
        public const string UserNameComparer = "UserNameComparer";
        public const string SecurityGroupNameComparer = "SecurityGroupNameComparer";
        public const string OutputNameComparer = "OutputNameComparer";
        public const string InputNameComparer = "InputNameComparer";
        public const string NetworkNameComparer = "NetworkNameComparer";
        public const string ProcessNameComparer = "ProcessNameComparer";
    }
}
