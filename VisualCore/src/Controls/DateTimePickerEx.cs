using System;
using System.Globalization;
using System.Windows.Forms;

namespace Visual.Core.Controls
{
    /// <summary>
    /// 시 단위로 날짜를 고르는 DateTimePicker입니다.
    /// 값은 언제나 정시(분, 초가 0)이며, Text에는 CustomFormat 형식의 문자열(예: "2008년 06월 04일 08시")을
    /// 넣을 수 있습니다.
    /// </summary>
    internal class DateTimePickerEx : DateTimePicker
    {
        /// <summary>
        /// CustomFormat 형식이면 그 값으로, 아니면 DateTimePicker의 방식으로 값을 정합니다.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                DateTime date;
                if (value != null && this.CustomFormat != null
                    && DateTime.TryParseExact(value, this.CustomFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                {
                    this.Value = Clamp(date);
                }
                else
                {
                    base.Text = value;
                }
            }
        }

        /// <summary>
        /// 분, 초가 있는 값은 정시로 내립니다.
        /// </summary>
        protected override void OnValueChanged(EventArgs eventargs)
        {
            DateTime value = this.Value;
            DateTime hour = new DateTime(value.Year, value.Month, value.Day, value.Hour, 0, 0);
            if (hour != value && hour >= this.MinDate)
            {
                this.Value = hour;
                return;
            }

            base.OnValueChanged(eventargs);
        }

        private DateTime Clamp(DateTime date)
        {
            if (date < this.MinDate)
            {
                return this.MinDate;
            }

            if (date > this.MaxDate)
            {
                return this.MaxDate;
            }

            return date;
        }
    }
}
