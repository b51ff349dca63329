/*
 * Carries what a GUI operation needs: credentials, a titled message, a close delay with its period
 * unit, a sound code and optional data for a window to open.
 */
using RALNONO.Server.API.Interface.Entities.Enums;

namespace RALNONO.Server.API.Interface.Data
{
    public class API_GuiOperationData
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// Read together with PeriodType, which gives the unit of this count.
        /// </summary>
        public int PeriodBeforeClose { get; set; }
        public API_PeriodType PeriodType { get; set; }
        public byte SoundCode { get; set; }
        public API_OpenWindowData OpenWindowData { get; set; }
    }
}
