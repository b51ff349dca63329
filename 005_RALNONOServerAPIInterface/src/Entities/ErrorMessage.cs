/*
 * Wraps one ErrorMessageCodes value for responses: the constructor stores it, its integer and its
 * enum name as Message, which is null for an undefined code.
 */
using System;

namespace RALNONO.Server.API.Interface.Entities
{
    public class ErrorMessage
    {
        public ErrorMessage(ErrorMessageCodes code, string other = "")
        {
            Message = Enum.GetName(typeof(ErrorMessageCodes), code);
            ErrorCode = (int) code;
            Other = other;
            ErrorMessageCodes = code;
        }

        public int ErrorCode { get; set; }
        public ErrorMessageCodes ErrorMessageCodes { get; set; }
        public string Message { get; set; }
        public string Other { get; set; }
    }
}
