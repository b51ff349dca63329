using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using static RALNONO.Common.Collective.Constants;
using RALNONO.Common.Collective.Interfaces;
using RALNONO.Common.Collective.Enums;
using RALNONO.Common.Interfaces;
using RALNONO.Common.CustomTypes;
using RALNONO.Common.CustomTypes.ActionTasks;

namespace RALNONO.Common.Entities
{
    /// <summary>
    /// Задачи в системе, в том числе выполняемые агентами
    /// </summary>
    public class SystemTask : IEntityWithUID, INotifyPropertyChanged, IObjectWithChangeTracker, ICloneable, IHasSystemTaskProgressType, IRelatedUIDs
    {
        /// <summary>
        /// Задачи, которые относятся к текущей в плане очередности выполнения
        /// </summary>
        [DataMember]
        public ObservableCollection<string> RelatedUIDs { get; set; } = new ObservableCollection<string>();

        /// <summary>
        /// Creates a task with the given key. Message, ProgressMessage and DetailMessage start as
        /// empty translatable texts rather than null, so readers can use them without a null check.
        /// UpdateDateTime takes local time, and UserUID stays Guid.Empty until a user is assigned.
        /// </summary>
        public SystemTask(Guid uid)
        {
            UID = uid;
            this.ChangeTracker = new ObjectChangeTracker();
			Message = new TranslatableData(string.Empty, null);
            ProgressMessage = new TranslatableData(string.Empty, null);
            DetailMessage = new TranslatableData(string.Empty, null);
			ProgressType = SystemTaskProgressType.NoProgress;
            this.UpdateDateTime = DateTime.Now;
            this.UserUID = Guid.Empty;
        }

        /// <summary>
        /// Creates a task with a freshly generated key.
        /// </summary>
        public SystemTask()
            : this(Guid.NewGuid())
        {

        }

        /// <summary>
        /// Explicit interface event that forwards to the private handler. Nothing in this class
        /// raises it.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add { this._propertyChanged += value; }
            remove { this._propertyChanged -= value; }
        }
         private event PropertyChangedEventHandler _propertyChanged;
         /// <summary>
         /// Тип задачи
         /// </summary>
         public ActionTaskType TaskType { get; set; }
     
         /// <summary>
         /// Код пользователя, принявшего сообщение
         /// </summary>
         public System.Guid AcknowledgingUserUID { get; set; }
     
         /// <summary>
         /// Параметры авторизации сообщений
         /// </summary>
         public string Auth { get; set; }
     
         /// <summary>
         /// Используется при сохранении
         /// </summary>
         public ObjectChangeTracker ChangeTracker {get; set; }
        
        /// <summary>
        /// Комментарии операторов по приёму системной задачи
        /// </summary>
         public string Comments { get; set; }
     
         /// <summary>
         /// Данные сообщения. Трактуются полем TaskType
         /// </summary>
         public string Data { get; set; }
     
         /// <summary>
         /// Описание
         /// </summary>
         public string Description { get; set; }
     
         /// <summary>
         /// Причина провала отправки команды контроллеру из карты контроллера
         /// </summary>
         public byte FailureReason { get; set; }
     
         /// <summary>
         /// Квитировано ли сообщение мышкой
         /// </summary>
         public bool IsAcknowleged { get; set; }

         /// <summary>
         /// Текст сообщения
         /// </summary>
         public TranslatableData Message
         {
             get; set;
         }

         /// <summary>
         /// Formats Message only when it carries at least one parameter. A message with a null or
         /// empty parameter list yields its raw text. For example, a message
         /// "Door {0}" with parameters ["5"] gives "Door 5".
         /// </summary>
         public string MessageText
         {
             get
             {
                if (Message == null)
                    return string.Empty;

                // string.Format throws a FormatException if the message template references more
                // placeholders than Parameters supplies.
                if (Message.Parameters != null && Message.Parameters.Length > 0)
                    return string.Format(this.Message.Message, this.Message.Parameters);

                return this.Message.Message ?? string.Empty;
            }
         }
     
         /// <summary>
         /// Дополнительная информация по задаче
         /// </summary>
         public TaskDetailInfo DetailInfo { get; set; }
     
         /// <summary>
         /// Комментарий к состоянию выполнения задачи
         /// </summary>
         public TranslatableData ProgressMessage { get; set; }

        /// <summary>
        /// Детализация сообщения.
        /// </summary>
        public TranslatableData DetailMessage { get; set; }
     
         /// <summary>
         /// Тип информации о прогрессе
         /// </summary>
         public SystemTaskProgressType ProgressType { get; set; }
     
         /// <summary>
         /// Время запуска
         /// </summary>
         public System.DateTime StartDateTime { get; set; }
     
         /// <summary>
         /// Состояние выполнения задачи
         /// </summary>
         public byte Status { get; set; }
     
         /// <summary>
         /// Комментарии системы?
         /// </summary>
         public string SystemComments { get; set; }
     
         /// <summary>
         /// Уникальный код
         /// </summary>
         public System.Guid UID { get; set; }
     
         /// <summary>
         /// Время обновления задачи
         /// </summary>
         public System.DateTime UpdateDateTime { get; set; }
     
         /// <summary>
         /// Код обновившего пользователя
         /// </summary>
         public System.Guid UserUID { get; set; }

         /// <summary>
         /// Сообщение пришло из REST API (расширенный API в добавок к DLL AccessDW_API)
         /// </summary>
         public bool FromAPI { get; set; }

        /// <summary>
        /// Помечает сообщения как квитированное
        /// </summary>
        /// <param name="userUID"></param>
        public void Acknowledge(Guid userUID)
        {
            // Sets the flag and the acknowledging user, and nothing else. UpdateDateTime, UserUID
            // and ChangeTracker are left untouched.
            this.IsAcknowleged = true;
            this.AcknowledgingUserUID = userUID;
        }

        /// <summary>
        /// Returns this same instance, not a copy. Changes made through the "clone" therefore
        /// affect the original task.
        /// </summary>
        public object Clone()
        {
            return this;
        }

        public Guid GetUID()
        {
            return this.UID;
        }
        
        public void Unit()
        {
        }
    }
}
