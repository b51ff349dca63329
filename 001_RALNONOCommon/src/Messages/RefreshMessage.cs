/*
 * Message with no data, sent only to ask receivers to refresh.
 */
namespace RALNONO.Common.Messages
{
    public class RefreshMessage
    {
        public RefreshMessage() { }
    }
}
