/*
 * Works on the objects held by StopWatchSave.Instance. OnLoad copies the active user's values and
 * the settings into the controls. btnOk_Click writes the controls back into those same objects and
 * then calls StopWatchSave.Save. After that, the button's DialogResult closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Telrino.OnTime.Stopwatch
{
    /// <summary>
    /// The signed-in user's rounding and default time unit, and the stopwatch's switches. OK
    /// stores and saves them; Cancel changes nothing.
    /// </summary>
    public partial class FrmSettings : Form
    {
        public FrmSettings()
        {
            InitializeComponent();
        }

        //--------------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            StoredUser user = StopWatchSave.Instance.activeUserReference;
            StopWatchSettings settings = StopWatchSave.Instance.settings;

            // Every RoundingType value is listed. That lets the next line find the entry for
            // user.Rounding, and lets the cast in btnOk_Click get a RoundingType back.
            foreach (RoundingType rounding in Enum.GetValues(typeof(RoundingType))) cboRounding.Items.Add(rounding);
            cboRounding.SelectedItem = user.Rounding;
            // The interval is kept in hours and shown in minutes.
            nudInterval.Value = (decimal)Math.Round(user.RoundingInterval * 60d);

            // A null list leaves the box empty, and so does a list where no unit's id matches.
            // With no entry selected, btnOk_Click leaves user.TimeUnitTypeId as it was.
            List<TimeUnit> units = OnTimeTimerMethods.GetTimeUnits();
            if (units != null)
            {
                foreach (TimeUnit unit in units)
                {
                    cboTimeUnit.Items.Add(unit);
                    if (unit.id == user.TimeUnitTypeId) cboTimeUnit.SelectedItem = unit;
                }
            }

            chkAllowConcurrentTimers.Checked = settings.AllowConcurrentTimers;
            chkShowConcurrentTimersWarning.Checked = settings.ShowConcurrentTimersWarning;
            chkUseMonthFirstDates.Checked = settings.UseMonthFirstDates;
        }

        //--------------------------------------------------------------------
        private void btnOk_Click(object sender, EventArgs e)
        {
            StoredUser user = StopWatchSave.Instance.activeUserReference;
            StopWatchSettings settings = StopWatchSave.Instance.settings;

            user.Rounding = (RoundingType)cboRounding.SelectedItem;
            // This is the inverse of the conversion in OnLoad: 15 minutes becomes 0.25 hours,
            // which OnLoad shows again as 15.
            user.RoundingInterval = (double)nudInterval.Value / 60d;
            if (cboTimeUnit.SelectedItem != null) user.TimeUnitTypeId = ((TimeUnit)cboTimeUnit.SelectedItem).id;

            settings.AllowConcurrentTimers = chkAllowConcurrentTimers.Checked;
            settings.ShowConcurrentTimersWarning = chkShowConcurrentTimersWarning.Checked;
            settings.UseMonthFirstDates = chkUseMonthFirstDates.Checked;
            StopWatchSave.Save();
        }
    }
}
