/*
 * Toggles for which event categories a report shows: access, alert, audit, communication alarm,
 * general, GxAudit and technical alarm.
 */
namespace RALNONO.Common.Interfaces.Reports
{
    public interface IEventButtons
    {
        bool ShowAccessEvents { get; set; }
        bool ShowAlertEvents { get; set; }
        bool ShowAuditEvents { get; set; }
        bool ShowCommAlarmEvents { get; set; }
        bool ShowGeneralEvents { get; set; }
        bool ShowGxAuditEvents { get; set; }
        bool ShowTechAlarmEvents { get; set; }
    }
}
