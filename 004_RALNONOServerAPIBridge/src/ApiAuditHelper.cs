/*
 * Attaches four audit headers to outgoing calls on a WCF channel: the current user's "name" and
 * "uid" claims, a new operation GUID and the fixed workstation "API". Repositories call it just
 * before each service call, because the headers go on the OperationContext that the new scope
 * makes current.
 */
using System;
using System.Linq;
using System.ServiceModel;
using Microsoft.AspNetCore.Http;

namespace RALNONO.Server.API.Bridge
{
    public static class ApiAuditHelper
    {
        public static void AddUsernameToChannel(IClientChannel channel, IHttpContextAccessor context)
        {
            // First throws InvalidOperationException if the user lacks this claim, so no headers
            // are added in that case.
            var username = context.HttpContext.User.Claims.First(t => t.Type == "name").Value;
            var user_UID = context.HttpContext.User.Claims.First(t => t.Type == "uid").Value;
            string workstation = "API";
            // A new GUID on every call gives each request its own _id header.
            Guid operation_UID = Guid.NewGuid();

            MessageHeader<string> h_username = new MessageHeader<string>(username);
            MessageHeader<string> h_operation_UID = new MessageHeader<string>(operation_UID.ToString());
            MessageHeader<string> h_user_UID = new MessageHeader<string>(user_UID.ToString());
            MessageHeader<string> h_workstation = new MessageHeader<string>(workstation);
            OperationContextScope scope = new OperationContextScope(channel);
            OperationContext.Current.OutgoingMessageHeaders.Add(h_username.GetUntypedHeader("username", "RALNONO"));
            OperationContext.Current.OutgoingMessageHeaders.Add(h_operation_UID.GetUntypedHeader("_id", "RALNONO"));
            OperationContext.Current.OutgoingMessageHeaders.Add(h_user_UID.GetUntypedHeader("user_id", "RALNONO"));
            OperationContext.Current.OutgoingMessageHeaders.Add(h_workstation.GetUntypedHeader("workstation", "RALNONO"));
        }
    }
}
