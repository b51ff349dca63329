/*
 * Exposes the assembly-qualified names of a fixed set of entity and manager types as string
 * fields, so other code can refer to these types by a plain string. Each value is computed once,
 * when the static class is first initialized, and stays fixed after that.
 */
using RALNONO.Common.Managers;
using log4net;
using RALNONO.Common.Entities;
namespace RALNONO.Common.Helpers
{
    public static class AssemblyNameHelper
    {

        /// <summary>
        /// An assembly-qualified name has the form "Namespace.Card, AssemblyName, Version=...,
        /// Culture=..., PublicKeyToken=...". Because the assembly version is part of the string,
        /// the stored value changes whenever the declaring assembly is rebuilt with another
        /// version.
        /// </summary>
        public static readonly string Card = typeof(Card).AssemblyQualifiedName;
        public static readonly string Cardholder = typeof(Cardholder).AssemblyQualifiedName;
        public static readonly string Controller = typeof(Controller).AssemblyQualifiedName;
        public static readonly string Holiday = typeof(Holiday).AssemblyQualifiedName;
        public static readonly string Input = typeof(Input).AssemblyQualifiedName;
        public static readonly string InputGroup = typeof(InputGroup).AssemblyQualifiedName;
        public static readonly string GR_Reflex = typeof(GR_Reflex).AssemblyQualifiedName;
        public static readonly string Network = typeof(Network).AssemblyQualifiedName;
        /// <summary>
        /// The field is named TcpNetwork while the type is TCPNetwork, so the type name inside the
        /// string keeps the capitals of the type and not those of the field.
        /// </summary>
        public static readonly string TcpNetwork  = typeof(TCPNetwork).AssemblyQualifiedName;
	    public static readonly string ComNetwork      = typeof(ComNetwork).AssemblyQualifiedName;
        public static readonly string Output = typeof(Output).AssemblyQualifiedName;
        public static readonly string Reader = typeof(Reader).AssemblyQualifiedName;
        public static readonly string LocalReflex = typeof(LocalReflex).AssemblyQualifiedName;
        public static readonly string Site = typeof(Site).AssemblyQualifiedName;
        public static readonly string User = typeof(User).AssemblyQualifiedName;
        public static readonly string SystemTask = typeof(SystemTask).AssemblyQualifiedName;
        public static readonly string WeeklyProgram = typeof(WeeklyProgram).AssemblyQualifiedName;
        public static readonly string SecurityGroup = typeof(SecurityGroup).AssemblyQualifiedName;
        public static readonly string ManualEvent = typeof(ManualEvent).AssemblyQualifiedName;
        public static readonly string AlarmState = typeof(AlarmState).AssemblyQualifiedName;
        public static readonly string AlarmEventsLog = typeof(AlarmEventsLog).AssemblyQualifiedName;
        public static readonly string AccessGroup = typeof(AccessGroup).AssemblyQualifiedName;
    }
}
