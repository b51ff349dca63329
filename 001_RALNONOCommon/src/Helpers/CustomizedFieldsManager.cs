/*
 * Holds one process-wide set of customized field definitions and copies their default values onto
 * a cardholder object. A subclass supplies how fields are loaded and how trigger updates are
 * applied. Init stores the instance statically and calls InitData, which subscribes the update
 * trigger and then fills CustomizedFields, so both stay null until Init runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using RALNONO.Common.Entities;
using log4net;
using PostSharp.Patterns.Model;
using RxTriggers.SignalR.Common;
using RxTriggers.SignalR.Common.Entities;
using RxTriggers.SignalR.Common.Triggers;
using RALNONO.Common.Triggers;


namespace RALNONO.Common.Helpers
{
    [NotifyPropertyChanged]
    public abstract class CustomizedFieldsManager
    {
        private static CustomizedFieldsManager _instance;
        private readonly ILog _logger;

        private readonly ITrigger _updateTrigger;
        private IDisposable _updateTriggerSubscription;

        protected CustomizedFieldsManager()
        {
            _logger = LogManager.GetLogger(typeof(CustomizedFieldsManager));
            
            // Resolves the update trigger once at construction; InitData subscribes to it later.
            _updateTrigger = TriggersCenter.GetTriggerByType<CustomizedFieldUpdateTrigger>(true);
        }

        public static CustomizedFieldsManager Instance => _instance;

        public ObservableCollection<CustomizedField> CustomizedFields { get; set; }

        #region Methods
        public void InitData()
        {
            // The subscription is kept in a field and routes each trigger notification to the
            // subclass's UpdateCustomizedFields.
            _updateTriggerSubscription = _updateTrigger.Subscribe(UpdateCustomizedFields);

            CustomizedFields = new ObservableCollection<CustomizedField>(GetAllCustomizedFields());
        }

        protected abstract List<CustomizedField> GetAllCustomizedFields();

        /// <summary>
        /// Calling this again replaces the static instance and runs InitData on the new one.
        /// </summary>
        public static void Init(CustomizedFieldsManager instance)
        {
            _instance = instance;
            
            _instance.InitData();
        }
        protected abstract void UpdateCustomizedFields(TriggerData triggerData);

        public void UpdateCustomizedFieldsWithDefaultValues(CardholderCustomizedField customizedField)
        {
            // Iterates a list copy of CustomizedFields, so this throws if InitData has not yet
            // run.
            CustomizedFields.ToList().ForEach(c =>
            {
                object value = null;
                // The discriminator match is exact and case-sensitive; any other discriminator
                // leaves value null, so the target property is set to null.
                if (c.Discriminator == "BooleanCustomizedField")
                {
                    value = c.BooleanDefaultValue;
                }
                else if (c.Discriminator == "DateTimeCustomizedField")
                {
                    value = c.DateTimeDefaultValue;
                }
                else if (c.Discriminator == "StringCustomizedField")
                {
                    value = c.StringDefaultValue;
                }
                else if (c.Discriminator == "NumberCustomizedField")
                {
                    value = c.NumberDefaultValue;
                }
                if (c.CardholderCFName != null)
                {
                    // Looks up a public property by name, so a field whose CardholderCFName is "X"
                    // writes its default into customizedField.X.
                    var property = customizedField.GetType().GetProperty(c.CardholderCFName);
                    property.SetValue(customizedField, value);
                }
            });
        }
        #endregion //Methods
    }
}
