/*
 * Shows four radio buttons in a borderless slide panel and reports the chosen drawing mode through
 * CheckChanged, carrying the AllDraw value in AllDrawEventArgs. Each button's handler captures its
 * own mode, and the panel slides out over its owner when it is first shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRARODOR.Forms;
using DRARODOR.Controls.Default;
using COSFIM.Data;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// 그리기 방식(AllDraw)이 바뀐 것을 알리는 이벤트 인자
    /// </summary>
    public class AllDrawEventArgs : EventArgs
    {
        private AllDraw allDraw;

        public AllDrawEventArgs(AllDraw allDraw)
        {
            this.allDraw = allDraw;
        }

        /// <summary>
        /// 선택된 그리기 방식
        /// </summary>
        public AllDraw AllDraw
        {
            get { return this.allDraw; }
        }
    }

    /// <summary>
    /// 방류패턴 창(DischargePatternForm)에 붙는 슬라이드 패널. 방류전/방류후/전체유출 그리기를 고르면
    /// CheckChanged로 알린다.
    /// </summary>
    internal class DischargeSlideForm : SlideForm
    {
        /// <summary>
        /// 선택된 그리기 방식이 바뀌었을 때 발생한다.
        /// </summary>
        public event EventHandler<AllDrawEventArgs> CheckChanged;

        private DefaultGroupBox groupBox;

        public DischargeSlideForm(Form owner)
            : base(owner, 0.1f)
        {
            // Construction errors are logged rather than thrown, so the panel may open with some
            // buttons missing.
            try
            {
                this.InitializeComponent();
            }
            catch (Exception err)
            {
                this.TraceWriter(err);
            }
        }

        /// <summary>
        /// 보이면 부모 창 위로 밀려 나온다.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.Slide();
        }

        /// <summary>
        /// The buttons share one group box, so checking one unchecks the others; the first button
        /// starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = new DefaultGroupBox();
            this.groupBox.ForeColor = Color.Sienna;
            this.groupBox.Location = new Point(7, 6);
            this.groupBox.Size = new Size(270, 41);
            this.groupBox.Text = "그리기";

            this.AddRadioButton("기본", AllDraw.None, 7, true);
            this.AddRadioButton("방류전", AllDraw.방류전, 67, false);
            this.AddRadioButton("방류후", AllDraw.방류후, 137, false);
            this.AddRadioButton("전체", AllDraw.All, 207, false);

            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(285, 53);
            this.Controls.Add(this.groupBox);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DischargeSlideForm";
            this.Text = "DischargeSlideForm";
        }

        private void AddRadioButton(string text, AllDraw mode, int x, bool isChecked)
        {
            DefaultRadioButton radioButton = new DefaultRadioButton();
            radioButton.Name = "radioButton_" + text;
            radioButton.ForeColor = Color.Sienna;
            radioButton.Location = new Point(x, 13);
            radioButton.Size = new Size(62, 23);
            radioButton.Text = text;
            // The initial check is set before the handler is attached, so building the panel
            // raises no event.
            radioButton.Checked = isChecked;
            // A switch fires CheckedChanged on both the old and the new button, but the old one is
            // already unchecked by then, so one switch yields exactly one event.
            radioButton.CheckedChanged += delegate
            {
                // 선택된 단추만 알린다.
                if (radioButton.Checked && this.CheckChanged != null)
                {
                    this.CheckChanged(this, new AllDrawEventArgs(mode));
                }
            };
            this.groupBox.Controls.Add(radioButton);
        }
    }
}
