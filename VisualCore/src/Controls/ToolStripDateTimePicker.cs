/*
 * Hosts a DateTimePickerEx in a tool strip, formatted to show year, month, day and hour, and turns
 * either Enter or a second mouse press within 200 ms into the item's Click. A single timer tracks
 * the press interval: each press restarts it, and it stops itself at the first tick. If the timer
 * is still running when a press arrives, the two presses count as a double click and PerformClick
 * fires.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;

namespace Visual.Core.Controls
{
    /// <summary>
    /// 툴스트립에 DateTimePicker가 표시되게 합니다.
    /// </summary>
    [System.ComponentModel.DesignTimeVisible(false)]
    internal class ToolStripDateTimePicker : ToolStripControlHost
    {
        public ToolStripDateTimePicker()
            : base(ToolStripDateTimePicker.CreateDateTimePicker())
        {
            this.DateTimePicker.KeyDown += Control_KeyDown;
            this.DateTimePicker.MouseDown += DateTimePicker_MouseDown;

            // The 200 ms interval is the window for two presses to count as a double click.
            timer.Interval = 200;
            timer.Tick += timer_Tick;
        }

        protected override void Dispose(bool disposing)
        {
            this.timer.Dispose();
            this.Control.Dispose();
            base.Dispose(disposing);
        }

        void timer_Tick(object sender, EventArgs e)
        {
            this.timer.Stop();
        }

        void DateTimePicker_MouseDown(object sender, MouseEventArgs e)
        {
            // A running timer means the previous press came less than 200 ms ago.
            if (this.timer.Enabled == true)
            {
                this.PerformClick();
            }

            this.timer.Start();
        }

        /// <summary>
        /// DateTimePicker를 생성합니다.
        /// </summary>
        /// <returns>DateTimePicker</returns>
        private static DateTimePicker CreateDateTimePicker()
        {
            DateTimePicker dateControl = new DateTimePickerEx();
            // The custom format shows no minutes, so Value still carries whatever minutes the
            // control holds even though they are not visible.
            dateControl.CustomFormat = "yyyy년 MM월 dd일 HH시";
            dateControl.Format = DateTimePickerFormat.Custom;
            return dateControl;
        }

        private void Control_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.PerformClick();
            }
        }

        private Timer timer = new Timer();

        /// <summary>
        /// 호스팅된 DateTimePicker컨트롤을 나타냅니다.
        /// </summary>
        public DateTimePicker DateTimePicker
        {
            get
            {
                return this.Control as DateTimePicker;
            }
        }

        /// <summary>
        /// DateTimePicker의 값을 구합니다.
        /// </summary>
        public DateTime Value
        {
            get
            {
                return this.DateTimePicker.Value;
            }
        }
    }
}
