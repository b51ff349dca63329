namespace RALNONO.Common.Entities
{
    using System.Security.Permissions;
    using System.ServiceModel;
    using System.IO;

    // For streamed transfer, BodyMember is the only member in message body.
    [MessageContract]
    public class BadgePrintTemplateFileMessage 
    {
        /// <summary>
        /// MustUnderstand is set, so a receiver that does not process this header rejects the
        /// message instead of silently dropping the file name.
        /// </summary>
        [MessageHeader(MustUnderstand = true)]
        public string FileName { get; set; }

        /// <summary>
        /// The stream is the only body member, which streamed transfer requires. Any other data has
        /// to travel in headers.
        /// </summary>
        [MessageBodyMember]
        public Stream Content { get; set; }

    }
}
