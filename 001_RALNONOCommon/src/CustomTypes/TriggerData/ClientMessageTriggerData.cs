/*
 * Holds a caption, message text, an exception flag, an image type and a string parameter array for
 * a client message.
 */
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.CustomTypes.TriggerData
{
    public class ClientMessageTriggerData
    {
        public ClientMessageTriggerData()
        {
            // Preallocates 99 slots, each null until a caller fills it.
            Params = new string[99];
        }

        public string Caption { get; set; }

        public string Message { get; set; }

        public bool IsException { get; set; }

        public string[] Params { get; set; }

        public MessageBoxImageType MessageBoxImage { get; set; }
    }
}
