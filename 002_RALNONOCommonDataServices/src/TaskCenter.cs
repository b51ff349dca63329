/*
 * Holds one lazily created TaskCenter instance, reached through the static Instance property; the
 * class has no other members.
 */
using System.Collections.Concurrent;
using System.Data.Entity.Core;
using RALNONO.Common.Attributes.Notify;
using RALNONO.Common.Collective.Base;
using RALNONO.Common.Collective.Commands;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Collective.Extention;
using RALNONO.Common.Collective.General;
using RALNONO.Common.Collective.Services;
using RALNONO.Common.Data.Services.Bases;
using RALNONO.Common.Entities;
using RALNONO.Common.Entities.Enums;
using RALNONO.Common.Entities.Extentions;
using RALNONO.Common.Entities.Names;
using RALNONO.Common.Entities.NotificationMessages;
using RALNONO.Common.Entities.ViewRelated;
using RALNONO.Common.Exceptions;
using RALNONO.Common.GlobalReflex.Commands;
using RALNONO.Common.Helpers;
using RALNONO.Common.Helpers.Readers;
using RALNONO.Common.Interfaces.WebServices;
using RALNONO.Common.Services;
using RALNONO.Common.Services.Base;
using RALNONO.Common.Services.Helpers;
using RALNONO.Common.Services.Services;
using log4net;

namespace RALNONO.Common.Data.Services
{
    public class TaskCenter
    {
        #region Singleton

        private static TaskCenter _instance;
        /// <summary>
        /// Private, so instances come only through Instance.
        /// </summary>
        private TaskCenter()
        {
        }

        public static TaskCenter Instance
        {
            get
            {
                // The first read creates the instance and stores it in the static field; each
                // later read returns that same object.
                return _instance ?? (_instance = new TaskCenter());
            }
        }
        #endregion
    }
}
