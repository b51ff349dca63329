/*
 * Hosts an invisible, borderless, zero-size form so the process can receive SystemEvents
 * notifications. Load subscribes to clock changes. Each accepted change is logged, cached culture
 * data is cleared, and the shared time-change trigger is fired. Further changes are then ignored
 * for a configured throttle period. User-preference changes are only logged. FormClosing unhooks
 * the preference handler and disposes the trigger and the time subscription, so Load must have run
 * before closing.
 */
using RALNONO.Aspects.Helpers;
using RALNONO.Common.Triggers;
using Microsoft.Win32;
using RxTriggers.SignalR.Common;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reactive.Linq;
using System.Windows.Forms;

namespace RALNONO.Common.Data.Services
{
    public class HiddenForm : Form
    {
        private RxTriggers.SignalR.Common.Triggers.ITrigger _timeChangeTrigger;
        private IDisposable _throttleDisposable;
        /// <summary>
        /// Set after a handled time change and cleared by a one-shot timer; while it is true,
        /// time-change events are dropped.
        /// </summary>
        private bool _isPaused = false;
        private IContainer components = null;

        public HiddenForm()
        {
            InitializeComponent();
            _timeChangeTrigger = TriggersCenter.GetTriggerByType<MachineTimeChangeTrigger>(true);
        }

        private void HiddenForm_Load(object sender, EventArgs ea)
        {
            // 3600 is the fallback passed for the ChangeTimeThrottleInSec key; 3600 seconds is one
            // hour.
            var throttleInSec = AppConfigHelper.GetKeyValueOrDefault<int>("ChangeTimeThrottleInSec", 3600);

            _throttleDisposable = Observable.FromEventPattern(
                        h => SystemEvents.TimeChanged += h,
                        h => SystemEvents.TimeChanged -= h)
                        .Where(_ => _isPaused == false)
                        .Subscribe(t =>
                        {
                            TimeChanged();

                            _isPaused = true;

                            // Take(1) turns the interval into a single delayed tick, so the pause
                            // lasts one period. With 3600, a second clock change within that hour
                            // is dropped and never replayed.
                            Observable.Interval(TimeSpan.FromSeconds(throttleInSec)).Take(1).Subscribe(_ =>
                            {
                                _isPaused = false;
                            });
                        });

            SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler(SystemEvents_UPCChanged);
        }

        private void HiddenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing with a newly built delegate still works, because delegate equality compares
            // the target and the method.
            SystemEvents.UserPreferenceChanged -= new UserPreferenceChangedEventHandler(SystemEvents_UPCChanged);
            ((IDisposable)_timeChangeTrigger).Dispose();
            _throttleDisposable.Dispose();
        }

        public void TimeChanged()
        {
            EventLog.WriteEntry("SimpleService.TimeChanged",
                                "Time changed; it is now " + DateTime.Now.ToLongTimeString());
            // Drops cached culture and local time-zone data, so later local-time conversions
            // reflect the new settings.
            CultureInfo.CurrentCulture.ClearCachedData();
            _timeChangeTrigger.Fire(new RxTriggers.SignalR.Common.Entities.TriggerData());
        }

        private void SystemEvents_UPCChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            EventLog.WriteEntry("SimpleService.UserPreferenceChanged", e.Category.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ShowInTaskbar = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(0, 0);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "HiddenForm";
            this.Text = "HiddenForm";
            this.WindowState = FormWindowState.Minimized;
            this.Load += new EventHandler(this.HiddenForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.HiddenForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
