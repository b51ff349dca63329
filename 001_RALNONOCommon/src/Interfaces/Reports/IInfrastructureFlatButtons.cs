/*
 * Toggles for which infrastructure items a flat report shows: controllers, inputs, local reflexes,
 * networks, readers, relays, the site and common fields.
 */
namespace RALNONO.Common.Interfaces.Reports
{
    public interface IInfrastructureFlatButtons
    {
        bool ShowControllers { get; set; }
        bool ShowInputs { get; set; }
        bool ShowLocalReflexes { get; set; }
        bool ShowNetworks { get; set; }
        bool ShowReaders { get; set; }
        bool ShowRelays { get; set; }
        bool ShowSite { get; set; }
        bool ShowCommonFields { get; set; }
    }
}
