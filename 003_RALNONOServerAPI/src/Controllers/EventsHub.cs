/*
 * Tracks which SignalR connection IDs belong to each user name, for hub clients in the APIUser
 * role. Connecting adds the connection to the user's set in the static UserHandler map.
 * Disconnecting removes it and drops the user once no connection is left.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.SignalR;
using System;
using System.Linq;
using System.Collections.Generic;


namespace RALNONO.Server.API.Controllers
{
    [Authorize(Roles = "APIUser")]
    public class EventsHub : Hub
    {
        public override Task OnConnectedAsync()
        {
            // The name claim must be present, because a null key makes the Dictionary calls throw
            // ArgumentNullException.
            string name = Context.User.Claims.FirstOrDefault(d => d.Type == "name")?.Value;

            // The map is a plain static Dictionary shared by all hub instances, so both hooks hold
            // this lock while touching it.
            lock (UserHandler.ConnectedIds)
            {
                if (!UserHandler.ConnectedIds.ContainsKey(name))
                {
                    UserHandler.ConnectedIds[name] = new HashSet<string>();
                }

                UserHandler.ConnectedIds[name].Add(Context.ConnectionId);
            }

            return base.OnConnectedAsync();
        }

        public override Task OnDisconnectedAsync(Exception exception)
        {
            string name = Context.User.Claims.FirstOrDefault(d => d.Type == "name")?.Value;
            lock (UserHandler.ConnectedIds)
            {
                // Relies on the connect hook having registered this name. A user with several
                // connections keeps the entry until the last one leaves.
                UserHandler.ConnectedIds[name].Remove(Context.ConnectionId);

                if (UserHandler.ConnectedIds[name].Count() == 0) UserHandler.ConnectedIds.Remove(name);
            }
            return base.OnDisconnectedAsync(exception);
        }
    }

    public static class UserHandler
    {
        /// <summary>
        /// Maps each name claim value to that user's set of live connection IDs.
        /// </summary>
        public static Dictionary<string, HashSet<string>> ConnectedIds = new Dictionary<string, HashSet<string>>();

    }
}
