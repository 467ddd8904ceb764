/*
 * Shows two short-format date pickers split by a "~" label, starting from one month before today
 * through today. OnLayout sets 20 pixels aside for the label and gives each picker half of the
 * remaining width. Start and End read back only the date parts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DRARODOR.Controls.Default;

namespace COSFIMSimulatorAdmin
{
    /// <summary>
    /// 검색 기간(시작일 ~ 끝일)을 고르는 컨트롤
    /// </summary>
    public class Period : UserControl
    {
        private DefaultDateTimePicker picker_Start;
        private DefaultDateTimePicker picker_End;
        private Label label_Tilde;

        public Period()
        {
            this.picker_Start = new DefaultDateTimePicker();
            this.picker_End = new DefaultDateTimePicker();
            this.label_Tilde = new Label();

            this.picker_Start.Format = DateTimePickerFormat.Short;
            this.picker_End.Format = DateTimePickerFormat.Short;
            this.picker_Start.Value = DateTime.Today.AddMonths(-1);
            this.picker_End.Value = DateTime.Today;
            this.label_Tilde.Text = "~";
            this.label_Tilde.TextAlign = ContentAlignment.MiddleCenter;

            this.Controls.Add(this.picker_Start);
            this.Controls.Add(this.label_Tilde);
            this.Controls.Add(this.picker_End);
            this.Size = new Size(306, 21);
        }

        /// <summary>
        /// 두 날짜 칸을 폭의 절반씩 나누어 놓는다.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            int tilde = 20;
            // Integer division splits what is left after the tilde. For example, a width of 306
            // gives (306 - 20) / 2 = 143, which puts the tilde at 143 and the end picker at 163.
            // Max keeps the width at zero or more when the control is narrower than the tilde.
            int half = Math.Max(0, (this.ClientSize.Width - tilde) / 2);
            this.picker_Start.SetBounds(0, 0, half, this.ClientSize.Height);
            this.label_Tilde.SetBounds(half, 0, tilde, this.ClientSize.Height);
            this.picker_End.SetBounds(half + tilde, 0, half, this.ClientSize.Height);
        }

        /// <summary>
        /// 시작일
        /// </summary>
        public DateTime Start
        {
            // The getter drops the time of day but the setter keeps it, so setting 14:30 on a day
            // reads back as midnight of that day.
            get { return this.picker_Start.Value.Date; }
            set { this.picker_Start.Value = value; }
        }

        /// <summary>
        /// 끝일
        /// </summary>
        public DateTime End
        {
            get { return this.picker_End.Value.Date; }
            set { this.picker_End.Value = value; }
        }
    }
}
