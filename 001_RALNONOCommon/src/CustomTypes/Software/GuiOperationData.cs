/*
 * Plain property holders with no behaviour. GuiOperationData carries a user name, a password, a
 * titled message, a close period with its PeriodType, a sound code and OpenWindowData.
 * OpenWindowData names a window and holds an optional UID plus floating and read-only flags.
 */
using System;

namespace RALNONO.Common.CustomTypes.Software
{
    public class GuiOperationData
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public int PeriodBeforeClose { get; set; }
        public PeriodType PeriodType { get; set; }
        public byte SoundCode { get; set; }
        public OpenWindowData OpenWindowData { get; set; }
    }

    public class OpenWindowData
    {
        public Guid? UID { get; set; }
        public String WindowName { get; set; }
        public bool IsFloating { get; set; }
        public bool Readonly { get; set; }
    }
}
