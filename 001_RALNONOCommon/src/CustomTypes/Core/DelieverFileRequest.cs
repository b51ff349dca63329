/*
 * Sends a file in one service message, with the name as a mandatory header and the content as a
 * streamed body.
 */
using System.IO;
using System.ServiceModel;

namespace RALNONO.Common.CustomTypes.Core
{
    [MessageContract]
    public class DelieverFileRequest
    {
        [MessageHeader(MustUnderstand = true)]
        public string FileName { get; set; }
        [MessageBodyMember]
        public Stream Content { get; set; }
    }
}
