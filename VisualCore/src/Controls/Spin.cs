/*
 * Picks a start time on an hourly picker and a current time as a whole-hour offset from it, and
 * shows the resulting current time in a label. User edits in the picker or the up-down go through
 * the StartDate and CurrentDate setters. Those setters store the value, call UpdateControls to
 * push it back into the child controls, and raise the change events. The updating flag set inside
 * UpdateControls stops those pushes from re-entering the setters through the ValueChanged
 * handlers. The up-down's maximum is TotalHour, or larger when the current time is already further
 * from the start.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Visual.Core.Controls
{
    /// <summary>
    /// 시작 일시와, 시작에서 몇 시간째인지로 현재 일시를 고르는 컨트롤입니다.
    /// 현재 시간은 0부터 TotalHour까지 한 시간씩 올리고 내릴 수 있습니다.
    /// </summary>
    internal class Spin : UserControl
    {
        private DateTimePickerEx startPicker;
        private NumericUpDown hourUpDown;
        private Label startLabel;
        private Label hourLabel;
        private Label currentLabel;

        private DateTime startDate;
        private DateTime currentDate;
        private int totalHour;

        /// <summary>
        /// 컨트롤 값을 코드에서 바꾸는 중이면 true입니다. 그동안 컨트롤의 변경 이벤트는 무시합니다.
        /// </summary>
        private bool updating;

        /// <summary>
        /// 시작 일시가 바뀌면 발생합니다.
        /// </summary>
        public event EventHandler StartValueChanged;

        /// <summary>
        /// 현재 일시가 바뀌면 발생합니다.
        /// </summary>
        public event EventHandler CurrentValueChanged;

        public Spin()
        {
            DateTime now = DateTime.Now;
            // Minutes and seconds are dropped so the start begins on the hour, matching what the
            // hourly picker holds.
            this.startDate = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0);
            this.currentDate = this.startDate;

            this.startLabel = new Label { Text = "시작", AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, Location = new Point(0, 3), Size = new Size(32, 21) };
            this.startPicker = new DateTimePickerEx { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH시", Location = new Point(32, 3), Size = new Size(150, 21) };
            this.hourLabel = new Label { Text = "시간", AutoSize = false, TextAlign = ContentAlignment.MiddleRight, Location = new Point(184, 3), Size = new Size(36, 21) };
            // Both bounds start at 0; UpdateControls raises the maximum from TotalHour and the
            // current offset.
            this.hourUpDown = new NumericUpDown { Minimum = 0, Maximum = 0, Location = new Point(222, 3), Size = new Size(55, 21) };
            this.currentLabel = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, Location = new Point(281, 3), Size = new Size(128, 21) };

            this.startPicker.Value = this.startDate;
            this.startPicker.ValueChanged += this.startPicker_ValueChanged;
            this.hourUpDown.ValueChanged += this.hourUpDown_ValueChanged;

            this.Controls.AddRange(new Control[] { this.startLabel, this.startPicker, this.hourLabel, this.hourUpDown, this.currentLabel });
            this.Size = new Size(409, 27);
            this.UpdateControls();
        }

        /// <summary>
        /// 시작 일시. 현재 일시가 그보다 이르면 현재 일시도 시작 일시로 옮깁니다.
        /// </summary>
        [Category("Spin")]
        public DateTime StartDate
        {
            get { return this.startDate; }
            set
            {
                if (value == this.startDate)
                {
                    return;
                }

                this.startDate = value;
                // Only a current time earlier than the new start is moved; a later current time
                // stays put and its offset simply changes.
                if (this.currentDate < value)
                {
                    // 받는 쪽이 현재 일시를 먼저 시작 일시 이후로 옮길 수 있도록 현재 일시부터 알립니다.
                    this.currentDate = value;
                    this.UpdateControls();
                    this.OnCurrentValueChanged(EventArgs.Empty);
                }

                // Runs even when the branch above already refreshed, because the branch is skipped
                // whenever the current time needs no move.
                this.UpdateControls();
                this.OnStartValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// 현재 일시.
        /// </summary>
        [Category("Spin")]
        public DateTime CurrentDate
        {
            get { return this.currentDate; }
            set
            {
                if (value == this.currentDate)
                {
                    return;
                }

                this.currentDate = value;
                this.UpdateControls();
                this.OnCurrentValueChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// 시작부터 고를 수 있는 시간 수.
        /// </summary>
        [Category("Spin")]
        public int TotalHour
        {
            get { return this.totalHour; }
            set
            {
                // A negative value is stored as 0.
                this.totalHour = Math.Max(0, value);
                this.UpdateControls();
            }
        }

        protected virtual void OnStartValueChanged(EventArgs e)
        {
            if (this.StartValueChanged != null)
            {
                this.StartValueChanged(this, e);
            }
        }

        protected virtual void OnCurrentValueChanged(EventArgs e)
        {
            if (this.CurrentValueChanged != null)
            {
                this.CurrentValueChanged(this, e);
            }
        }

        private void UpdateControls()
        {
            this.updating = true;
            try
            {
                if (this.startPicker.Value != this.startDate)
                {
                    this.startPicker.Value = this.startDate;
                }

                // Floor drops a partial hour: a start of 08:00 and a current time of 10:30 give 2.
                // A current time before the start gives a negative number.
                int hour = (int)Math.Floor((this.currentDate - this.startDate).TotalHours);
                // Lets the up-down reach an offset beyond TotalHour. For example, TotalHour 5 with
                // an offset of 8 gives a maximum of 8.
                this.hourUpDown.Maximum = Math.Max(this.totalHour, hour);
                // The value is clamped into 0..Maximum because NumericUpDown throws on values
                // outside its range, so a negative offset shows as 0.
                this.hourUpDown.Value = Math.Max(0, Math.Min(hour, (int)this.hourUpDown.Maximum));
                // Mono의 NumericUpDown은 값이 그대로이면 글자를 다시 쓰지 않으므로 직접 씁니다.
                this.hourUpDown.Text = this.hourUpDown.Value.ToString();
                this.currentLabel.Text = this.currentDate.ToString("yyyy-MM-dd HH시");
            }
            finally
            {
                this.updating = false;
            }
        }

        private void startPicker_ValueChanged(object sender, EventArgs e)
        {
            // Skips changes raised while UpdateControls is writing the picker.
            if (!this.updating)
            {
                this.StartDate = this.startPicker.Value;
            }
        }

        private void hourUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!this.updating)
            {
                // The current time is rebuilt as the start plus the whole-hour count, so it keeps
                // the start's minutes.
                this.CurrentDate = this.startDate.AddHours((double)this.hourUpDown.Value);
            }
        }
    }
}
