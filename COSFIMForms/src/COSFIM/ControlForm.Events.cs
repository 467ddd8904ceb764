/*
 * Reacts to the river-setting controls on the control form and writes their values into the
 * current river of riverSet. The unity-part combo pushes its choice to four child forms. The start
 * and current time pickers keep the current date from falling before the start date. Moving the
 * start date by a day or more clears the download flag, so the next start-picker ControlChanged,
 * if the connector is connected, sends the BLC file again and refreshes the child forms.
 */
using System;

namespace COSFIM
{
    using AppForms = COSFIM.Forms;
    using DRARODOR;
    using DRARODOR.Forms;
    using DRARODOR.Data;

    using COSFIM.Controls;
    using COSFIM.Forms;
    using COSFIM.Forms.Sub;
    using COSFIM.Data;
    using COSFIM.IO;

    partial class ControlForm
    {
        void comboBox_Is_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 maps to false and every other index to true.
            this.riverSet.CurrentRiver.IsUnityPart = this.comboBox_Is.SelectedIndex == 0 ? false : true;
            this.SetUnitPart(this.formManager.GetForm<ParameterForm>());
            this.SetUnitPart(this.formManager.GetForm<AlphaForm>());
            this.SetUnitPart(this.formManager.GetForm<FsaForm>());
            this.SetUnitPart(this.formManager.GetForm<BaseFlowForm>());
        }

        void timePicker_Start_ValueChanged(object sender, EventArgs e)
        {
            // Leaves early while the current-time picker has no value yet, before any river field
            // is touched.
            if (timePicker_Current.SimpleDateTime == null)
                return;

            // A start date moved by at least one whole day, e.g. from the 10th to the 11th, clears
            // IsDownLoadFlag so the BLC file is sent again; a time change within the same day
            // keeps the flag.
            if (Math.Abs(SimpleDateTime.Compare(this.riverSet.CurrentRiver.StartTime.Date, this.timePicker_Start.SimpleDateTime.Date).Days) >= 1)
                this.riverSet.CurrentRiver.IsDownLoadFlag = false;

            this.riverSet.CurrentRiver.StartTime = this.timePicker_Start.SimpleDateTime;

            // Pulls the current time forward to the start time when the start date reaches or
            // passes it, keeping current no earlier than start.
            if (this.riverSet.CurrentRiver.StartTime.Date >= this.riverSet.CurrentRiver.CurrentTime.Date)
                this.timePicker_Current.SimpleDateTime = this.riverSet.CurrentRiver.StartTime;
        }

        void timePicker_Start_ControlChanged(object sender, EventArgs e)
        {
            if (connector == null)
                return;

            if (this.connector.IsConnect)
            {
                // Detached during the downloads and reload so that changes raised meanwhile do not
                // re-enter this handler; it is re-attached after the lock.
                this.timePicker_Start.ControlChanged -= new EventHandler(this.timePicker_Start_ControlChanged);

                lock (this)
                {
                    if (!this.riverSet.CurrentRiver.IsSPECFileDownLoad)
                    {
                        // Each file is sent only when its flag shows it is not yet downloaded, and
                        // the river reloads only if that send returns true.
                        if (this.DownLoadSpecFile())    // SPEC 파일 전송
                            this.riverSet.CurrentRiver.ReLoad();
                    }

                    if (!this.riverSet.CurrentRiver.IsDownLoadFlag)
                    {
                        if (this.DownLoadBLCFile())     // BLC 파일 전송
                            this.riverSet.CurrentRiver.ReLoad();
                    }

                    this.RefreshChildForms();
                }

                this.timePicker_Start.ControlChanged += new EventHandler(this.timePicker_Start_ControlChanged);
            }
        }

        void timePicker_Current_ValueChanged(object sender, EventArgs e)
        {
            // A current date on or before the start date snaps to a new SimpleDateTime built from
            // the start time.
            if (this.riverSet.CurrentRiver.StartTime.Date >= this.timePicker_Current.SimpleDateTime.Date)
            {
                this.timePicker_Current.SimpleDateTime = new SimpleDateTime(this.riverSet.CurrentRiver.StartTime);
            }

            this.riverSet.CurrentRiver.CurrentTime = this.timePicker_Current.SimpleDateTime;

            // ESP 파라메터 설정
            ESPForm espForm = this.formManager.GetForm<ESPForm>();
            // The ESP form gets the current river only when the form manager returns one.
            if (espForm != null)
                espForm[0] = this.riverSet.CurrentRiver;
        }

        void toolTip_Popup(object sender, System.Windows.Forms.PopupEventArgs e)
        {
        }
    }

}
