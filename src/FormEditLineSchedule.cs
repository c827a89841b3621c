/*
 * Dialog that edits the open hours of a weekly schedule. The caller sets OpenTimes, one entry per
 * weekday in Monday-to-Sunday order, and EditIdx, the day to show first. Load copies that day into
 * the controls, and the flag handlers keep 24-hour and closed exclusive and show or hide the time
 * pickers. OK copies the control values onto every checked day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AIBoxLineCountViewer
{
    public partial class FormEditLineSchedule : Form
    {
        public List<OpenTime> OpenTimes;
        public int EditIdx;

        /// <summary>
        /// Index i here pairs with OpenTimes[i] in Load and ButtonOK_Click, so the Add order in the
        /// constructor must match the day order of OpenTimes.
        /// </summary>
        readonly List<CheckBox> WeekChecks = new List<CheckBox>();

        public FormEditLineSchedule()
        {
            InitializeComponent();

            WeekChecks.Add(CheckMon);
            WeekChecks.Add(CheckTue);
            WeekChecks.Add(CheckWed);
            WeekChecks.Add(CheckThu);
            WeekChecks.Add(CheckFri);
            WeekChecks.Add(CheckSat);
            WeekChecks.Add(CheckSun);
        }

        private void FormEditLineSchedule_Load(object sender, EventArgs e)
        {
            try
            {
                // Checking this box raises CheckWeek_CheckedChanged, which enables the OK button
                // that starts disabled; setting the two flags raises their handlers, which hide
                // the pickers when either flag is true.
                WeekChecks[EditIdx].Checked = true;
                CheckFullOpen.Checked       = OpenTimes[EditIdx].FullOpen;
                CheckClosed.Checked         = OpenTimes[EditIdx].Closed;
                // The picker rejects values below MinDate, so only the time of day is kept and
                // placed on MinDate; a TmStart of 08:30 becomes MinDate plus 8 h 30 min.
                DtStart.Value               = DtStart.MinDate.Add(OpenTimes[EditIdx].TmStart.TimeOfDay);
                DtEnd.Value                 = DtEnd.MinDate.Add(OpenTimes[EditIdx].TmEnd.TimeOfDay);
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }

        private void CheckWeek_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                ButtonOK.Enabled = WeekChecks.Any(c => c.Checked);
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }

        private void CheckFullOpen_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unchecking the other box raises its own handler, which computes the same
                // visibility again.
                if (CheckFullOpen.Checked && CheckClosed.Checked)
                    CheckClosed.Checked = false;
                LabelDt.Visible = DtStart.Visible = DtEnd.Visible = !CheckFullOpen.Checked && !CheckClosed.Checked;
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }

        private void CheckClosed_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (CheckClosed.Checked && CheckFullOpen.Checked)
                    CheckFullOpen.Checked = false;
                LabelDt.Visible = DtStart.Visible = DtEnd.Visible = !CheckFullOpen.Checked && !CheckClosed.Checked;
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Both bounds stop an OpenTimes list with fewer than seven entries from being
                // overrun. Unchecked days keep their old values, and checked entries are changed
                // in place.
                for (int i = 0; i < WeekChecks.Count && i < OpenTimes.Count; i++)
                {
                    if (WeekChecks[i].Checked)
                    {
                        OpenTimes[i].Closed    = CheckClosed.Checked;
                        OpenTimes[i].FullOpen  = CheckFullOpen.Checked;
                        // Only the time of day is stored, on DateTime.MinValue, and the picker
                        // times are saved even while 24-hour or closed hides them.
                        OpenTimes[i].TmStart   = DateTime.MinValue.Add(DtStart.Value.TimeOfDay);
                        OpenTimes[i].TmEnd     = DateTime.MinValue.Add(DtEnd.Value.TimeOfDay);
                    }
                }

                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex) { CommonFunc.ShowErrMsgBox(ex); }
        }
    }
}
