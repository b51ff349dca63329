/*
 * Names a user identifier and a list of site identifiers; the list stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class ReRegisterGuiTriggerData
    {
        public Guid UserUID { get; set; }
        public List<Guid> SiteUIDs { get; set; }
    }
}
