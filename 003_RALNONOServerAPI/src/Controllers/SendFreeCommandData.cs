/*
 * Request body for SendFreeCommand: the controller UIDs to target and the command text sent to
 * each controller found.
 */
using System;

namespace RALNONO.Server.API.Controllers
{
    public class SendFreeCommandData
    {
        public Guid[] ControllersUIDs { get; set; }
        public string Command { get; set; }
    }
}
