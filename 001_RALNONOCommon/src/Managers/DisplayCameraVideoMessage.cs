/*
 * Plain data holder that pairs a key with a video position point and a form operation.
 */
using System.Drawing;

namespace RALNONO.Common.Managers
{
    public class DisplayCameraVideoMessage
    {
        public string OriginalKey { get; set; }
        public Point VideoPoint { get; set; }
        public FormOperation FormOperation { get; set; }
    }
}
