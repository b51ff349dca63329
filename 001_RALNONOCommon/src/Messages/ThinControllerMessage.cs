/*
 * Wraps one ThinController so it can be sent as a message.
 */
using RALNONO.Common.CustomTypes.Components;

namespace RALNONO.Common.Messages
{
    public class ThinControllerMessage
    {
        public ThinControllerMessage(ThinController controller)
        {
            Controller = controller;
        }

        public ThinController Controller { get; set; }
    }
}
