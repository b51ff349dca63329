/*
 * Relays event records posted over HTTP to every client connected to EventsHub. Each POST route
 * deserializes one event type from the body and broadcasts it under its own SignalR method name,
 * such as AccessEventArrived, so clients subscribe per event kind. Nothing is stored here.
 */
using RALNONO.Server.API.Interface.Data;
using RALNONO.Server.API.Interface.Dto.Journal;
using System;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Logging;

namespace RALNONO.Server.API.Controllers
{
    [Route("api/[controller]")]
    [ApiController]
    public class EventsController : ControllerBase
    {
        /// <summary>
        /// The hub context lets this controller broadcast outside any hub call. Clients.All reaches
        /// every connection, whichever user it belongs to.
        /// </summary>
        private readonly IHubContext<EventsHub> _eventHub;
        protected readonly ILogger<EventsController> _logger;

        public EventsController(IHubContext<EventsHub> eventHub, ILoggerFactory loggerFactory)
        {
            _eventHub = eventHub;
            _logger = loggerFactory.CreateLogger<EventsController>();
        }


        #region Access and Events
        [HttpPost]
        [Route("access")]
        public IActionResult Post([FromBody] API_AccessEventLog value)
        {
            try
            {
                // The SendAsync task is not awaited, so Ok returns without waiting for delivery.
                // The catch sees only exceptions raised before the task is returned, and the
                // exception object itself becomes the 400 body.
                _eventHub.Clients.All.SendAsync("AccessEventArrived", value);
            }
            catch (Exception ex)
            {
                return BadRequest(ex);
            }

            return Ok();
        }
        [HttpPost]
        [Route("general")]
        public IActionResult Post([FromBody] API_GeneralEventLog value)
        {
            try
            {
                _eventHub.Clients.All.SendAsync("GeneralEventArrived", value);
            }
            catch (Exception ex)
            {
                return BadRequest(ex);
            }

            return Ok();
        }

        [HttpPost]
        [Route("audit")]
        public IActionResult Post([FromBody] API_AuditEventLog value)
        {
            try
            {
                _eventHub.Clients.All.SendAsync("AuditEventArrived", value);
            }
            catch (Exception ex)
            {
                return BadRequest(ex);
            }

            return Ok();
        }

        [HttpPost]
        [Route("comm")]
        public IActionResult Post([FromBody] API_CommEventLog value)
        {
            try
            {
                _eventHub.Clients.All.SendAsync("CommEventArrived", value);
            }
            catch (Exception ex)
            {
                return BadRequest(ex);
            }

            return Ok();
        }

        [HttpPost]
        [Route("technical")]
        public IActionResult Post([FromBody] API_TechnicalEventLog value)
        {
            try
            {
                _eventHub.Clients.All.SendAsync("TechnicalEventArrived", value);
            }
            catch (Exception ex)
            {
                return BadRequest(ex);
            }

            return Ok();
        }

        [HttpPost]
        [Route("alarm")]
        public IActionResult Post([FromBody] API_AlarmEventLog value)
        {
            try
            {
                _eventHub.Clients.All.SendAsync("AlarmEventArrived", value);
            }
            catch (Exception ex)
            {
                return BadRequest(ex);
            }

            return Ok();
        }
        #endregion

        #region IO
        /// <summary>
        /// IO changes follow the same broadcast pattern and are the only kind logged here, at Debug
        /// level.
        /// </summary>
        [HttpPost]
        [Route("IO")]
        public IActionResult Post([FromBody] API_IoChangeTriggerData value)
        {
            try
            {
                _logger.LogDebug("Events Controllers - IO API_IoChangeTriggerData arrived");
                _eventHub.Clients.All.SendAsync("IOEventArrived", value);
            }
            catch (Exception ex)
            {
                return BadRequest(ex);
            }

            return Ok();
        }
        #endregion

    }
}
