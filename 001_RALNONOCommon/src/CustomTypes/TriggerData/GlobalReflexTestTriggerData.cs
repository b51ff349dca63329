/*
 * Identifies a reflex by name and identifier together with a time. The empty constructor leaves
 * all three at their defaults for setup property by property.
 */
using System;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class GlobalReflexTestTriggerData
    {
        public GlobalReflexTestTriggerData() { }

        public GlobalReflexTestTriggerData(string name, Guid uid, DateTime dateTime)
        {
            Name = name;
            UID = uid;
            DateTime = dateTime;
        }

        public DateTime DateTime { get; set;}

        public string Name { get; set; }

        public Guid UID { get; set; }
    }
}
