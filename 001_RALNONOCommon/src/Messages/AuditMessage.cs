/*
 * Plain data for an audit entry: a message, a numeric operation type, extra data and the owning
 * site UID.
 */
using System;

namespace RALNONO.Common.Messages
{
    public class AuditMessage
    {
        public string Message { get; set; }
        public short OperationType { get; set; }
        public string Data { get; set; }
        public Guid OwnerSiteUID { get; set; }
    }
}
