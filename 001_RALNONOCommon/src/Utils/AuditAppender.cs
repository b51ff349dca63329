/*
 * Declares a log4net AdoNetAppender subclass that adds no members of its own.
 */
using log4net.Appender;
using log4net.Core;
using RALNONO.Common.RALNONOService;
using RALNONO.Common.Entities;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RALNONO.Common.WCF;
namespace RALNONO.Common.Utils
{
    public class AuditAppender : AdoNetAppender
    {
    }
}
