using System;
using System.Windows.Forms;
using Steema.TeeChart;

namespace DRARODOR.Component
{
    /// <summary>
    /// 축을 클릭했을 때 여는 축 범위 편집 창
    /// </summary>
    public class ChartSimpleEditor : Form
    {
        public delegate void AxisFixHandler(object sender, bool isFix);

        /// <summary>
        /// 축 고정 여부가 바뀌었을 때 발생합니다.
        /// </summary>
        public event AxisFixHandler AxisFixChanged;

        private readonly Axis axis;
        private readonly CheckBox checkFix = new CheckBox { Text = "축 고정", Left = 10, Top = 10 };
        private readonly TextBox textMinimum = new TextBox { Left = 80, Top = 40 };
        private readonly TextBox textMaximum = new TextBox { Left = 80, Top = 70 };
        private readonly TextBox textIncrement = new TextBox { Left = 80, Top = 100 };

        public ChartSimpleEditor(bool isAxisFix, Axis axis)
        {
            this.axis = axis;
            Text = "축 설정";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(200, 170);
            checkFix.Checked = isAxisFix;
            textMinimum.Text = axis.Minimum.ToString();
            textMaximum.Text = axis.Maximum.ToString();
            textIncrement.Text = axis.Increment.ToString();
            Button buttonOk = new Button { Text = "확인", Left = 10, Top = 135, DialogResult = DialogResult.OK };
            Button buttonCancel = new Button { Text = "취소", Left = 100, Top = 135, DialogResult = DialogResult.Cancel };
            buttonOk.Click += new EventHandler(buttonOk_Click);
            Controls.AddRange(new Control[] {
                checkFix, new Label { Text = "최소", Left = 10, Top = 43, Width = 60 }, textMinimum,
                new Label { Text = "최대", Left = 10, Top = 73, Width = 60 }, textMaximum,
                new Label { Text = "간격", Left = 10, Top = 103, Width = 60 }, textIncrement,
                buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            double minimum, maximum, increment;
            if (!double.TryParse(textMinimum.Text, out minimum) || !double.TryParse(textMaximum.Text, out maximum)
                || !double.TryParse(textIncrement.Text, out increment))
            {
                MessageBox.Show("최소, 최대, 간격을 숫자로 입력하십시오.", "축 설정");
                DialogResult = DialogResult.None;
                return;
            }
            axis.Automatic = false;
            axis.Minimum = minimum;
            axis.Maximum = maximum;
            axis.Increment = increment;
            if (AxisFixChanged != null)
                AxisFixChanged(this, checkFix.Checked);
        }
    }
}
