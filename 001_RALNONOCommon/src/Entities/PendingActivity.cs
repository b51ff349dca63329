/*
 * Builds a summary of a controller's outstanding work for display. Refresh copies the
 * controller's, network's and site's names and keys. It then reduces the controller's pending
 * flags to the set that actually needs to be sent and derives a status from the controller's
 * state. The object holds only what the last Refresh computed.
 */
using System;
using System.Diagnostics.Contracts;
using RALNONO.Common.Collective.BaseClasses;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.Interfaces;
// ReSharper disable once RedundantUsingDirective
using RALNONO.Common.Extention;
using log4net;

namespace RALNONO.Common.Entities
{
    public class PendingActivity : NotifierObject, IEntity, IUniqueEntity
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(PendingActivity));

        public PendingActivity(Guid uid)
        {
            UID = uid;
        }

        /// <summary>
        /// The parameterless constructor gives each activity a new random UID.
        /// </summary>
        public PendingActivity() : this(Guid.NewGuid()) { }

        public Guid UID { get; set; }
        public Guid EntityUID { get; set; }
        public Guid NetworkUID { get; set; }

        public string SiteName { get; set; }
        public string NetworkName { get; set; }
        public string ControllerName { get; set; }

        public Pendings PendingData { get; set; }

        public DateTime? PendingTime { get; set; }

        public PendingEntityStatus Status { get; set; }
    

        public Guid GetUID()
        {
            return UID;
        }

        /// <summary>
        /// The controller must come with Network and Network.Site loaded. A missing one throws
        /// ApplicationException before any property is changed.
        /// </summary>
        public void Refresh(Controller controller)
        {
            Contract.Assume(controller != null);
            if (controller.Network == null)
                throw new ApplicationException("Controller Network has to be loaded");
            if (controller.Network.Site == null)
                throw new ApplicationException("Controller Site has to be loaded");

            ControllerName = controller.Name;
            NetworkName = controller.Network.Name;
            SiteName = controller.Network.Site.Name;

            // PendingMessages is reinterpreted as the Pendings flags enum, so each bit is one kind
            // of pending work.
            Pendings pendings = (Pendings)controller.PendingMessages;

            EntityUID = controller.UID;
            NetworkUID = controller.NetworkUID;
            _logger.Verbose($"PENDINGS FOR controller <{ControllerName}> - {pendings} - FullInit = {controller.FullInitRequired}");

            // A full initialization wins when FullInitRequired is set or FullInit, InitAllTable or
            // InitAllTableIncludingClearCardholderTable is flagged. The result is then one flag.
            // For example, FullInitRequired with Reader|Holiday gives FullInit, and any
            // combination containing InitAllTableIncludingClearCardholderTable gives just that
            // flag.
            if (!(!controller.FullInitRequired && !pendings.HasFlag(Pendings.FullInit)
                && !pendings.HasFlag(Pendings.InitAllTable)) || pendings.HasFlag(Pendings.InitAllTableIncludingClearCardholderTable))
            {
                if (pendings.HasFlag(Pendings.InitAllTableIncludingClearCardholderTable))
                    pendings = Pendings.InitAllTableIncludingClearCardholderTable;      //  Override the pendings, because it is the highest level command
                else
                    pendings = Pendings.FullInit;
            }
            else
            {
                if (pendings.HasFlag(Pendings.HalfInitialize))
                {
                    // Half initialization replaces every flag with this fixed set of nine, so
                    // other pending bits such as Cardholder are dropped.
                    pendings = Pendings.Input
                               | Pendings.Output
                               | Pendings.Reader
                               | Pendings.LocalReflex
                               | Pendings.Holiday
                               | Pendings.DailyProgram
                               | Pendings.WeeklyProgram
                               | Pendings.CardFormat
                               | Pendings.AlarmZone;
                }
                else
                if (pendings.HasFlag(Pendings.AllCardholders))
                { //if we have task AllCardholders we need remove pendings for separate cardholders
                    pendings = pendings.MinusFlag(Pendings.CardholderUnits);
                    pendings = pendings.MinusFlag(Pendings.Cardholder);
                    pendings = pendings.MinusFlag(Pendings.BuildCardholder);
                }
                else
                //if we have task CardholderUnits we need remove it and add Cardholder
                if (pendings.HasFlag(Pendings.CardholderUnits))
                {
                    pendings = pendings.MinusFlag(Pendings.CardholderUnits);
                    pendings = pendings.PlusFlag(Pendings.Cardholder);
                }
            }

            PendingData = pendings;

            // The disconnect time is used as the time the work became pending; it is null when the
            // controller has none.
            PendingTime = controller.DisconnectTime;

            ControllerStatus controllerStatus = (ControllerStatus)controller.Status;
            // The checks run in order of precedence. Error or Uninitialized gives Error even when
            // connected; then a disconnected controller gives Disconnected; then a connected
            // controller that is not polling gives Watching. Only a connected, polling controller
            // is Active.
            if (controllerStatus == Collective.Enums.ControllerStatus.Error ||
                controllerStatus == Collective.Enums.ControllerStatus.Uninitialized)
                Status = PendingEntityStatus.Error;
            else if (!controller.IsConnected)
                Status = PendingEntityStatus.Disconnected;
            else if (!controller.IsPooling)
                Status = PendingEntityStatus.Watching;
            else
                Status = PendingEntityStatus.Active;
        }
    }
}
