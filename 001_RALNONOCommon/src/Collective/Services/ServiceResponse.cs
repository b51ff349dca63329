// The answer of every RALNONO web-service operation: caption, errors and failed items (data contract as 004's clients declare it).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RALNONO.Common.Collective.Enums;

namespace RALNONO.Common.Collective.Services
{
    [DataContract]
    public class ServiceResponse
    {
        private bool _errorOccurred;

        public ServiceResponse()
        {
            ErrorMessages = new List<ErrorData>();
            FailedUidList = new List<Guid>();
            // One slot, so a single caption parameter can be set by index.
            CaptionParameters = new string[1];
        }

        /// <summary>
        /// A response for an operation that ended in an exception: one fatal error that carries the
        /// exception's message.
        /// </summary>
        public ServiceResponse(Exception exception) : this()
        {
            ErrorType = ServiceResponseErrorType.ExceptionDetected;
            Add(new ErrorData { ErrorType = Services.ErrorType.Fatal, Message = exception.Message, SenderType = exception.GetType().FullName });
        }

        [DataMember]
        public int AffectedEntityNumber { get; set; }

        [DataMember]
        public string CaptionFormatString { get; set; }

        [DataMember]
        public string[] CaptionParameters { get; set; }

        [DataMember]
        public List<ErrorData> ErrorMessages { get; set; }

        /// <summary>
        /// True once an error was set or an error message that is not a warning or information was
        /// added.
        /// </summary>
        [DataMember]
        public bool ErrorOccurred
        {
            get { return _errorOccurred || (ErrorMessages != null && ErrorMessages.Any(e => e != null && e.IsError)); }
            set { _errorOccurred = value; }
        }

        [DataMember]
        public ServiceResponseErrorType ErrorType { get; set; }

        [DataMember]
        public List<Guid> FailedUidList { get; set; }

        [DataMember]
        public string SendWorkstationName { get; set; }

        [DataMember]
        public string SenderUserName { get; set; }

        [DataMember]
        public Guid SenderUserUID { get; set; }

        public bool IsSuccessfullyCompleted
        {
            get { return !ErrorOccurred; }
        }

        public void Add(ErrorData errorData)
        {
            if (ErrorMessages == null)
            {
                ErrorMessages = new List<ErrorData>();
            }
            ErrorMessages.Add(errorData);
        }

        public void PrepareStandardServiceResponse(string captionString)
        {
            CaptionFormatString = captionString;
        }

        /// <summary>
        /// Joins the answer of a further operation into the left one, which is returned: the
        /// right one's errors and failed items are added and its affected entities counted; the
        /// left one's caption and error type stay where it has them.
        /// </summary>
        public static ServiceResponse operator +(ServiceResponse left, ServiceResponse right)
        {
            if (left == null)
            {
                return right;
            }
            if (right == null)
            {
                return left;
            }
            left.AffectedEntityNumber += right.AffectedEntityNumber;
            if (left.CaptionFormatString == null)
            {
                left.CaptionFormatString = right.CaptionFormatString;
                left.CaptionParameters = right.CaptionParameters;
            }
            if (left.ErrorType == ServiceResponseErrorType.None)
            {
                left.ErrorType = right.ErrorType;
            }
            left.ErrorOccurred = left.ErrorOccurred || right.ErrorOccurred;
            foreach (var errorData in right.ErrorMessages ?? new List<ErrorData>())
            {
                left.Add(errorData);
            }
            left.FailedUidList = (left.FailedUidList ?? new List<Guid>()).Concat(right.FailedUidList ?? new List<Guid>()).ToList();
            return left;
        }
    }
}
