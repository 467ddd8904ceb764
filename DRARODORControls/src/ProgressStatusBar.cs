/*
 * Hosts a progress bar inside a status bar and pins it near the right edge whenever the status bar
 * is resized. Refresh sets the status text and a clamped value in one call. IncreaseProgress and
 * DecreaseProgress step by one within the bar's limits, and Value passes straight through to the
 * progress bar.
 */
namespace DRARODOR.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DRARODOR.Controls.Default;

    public class ProgressStatusBar : System.Windows.Forms.StatusBar
    {
        private DRARODOR.Controls.Default.DefaultProgressBar defaultProgressBar1;
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components;

        public ProgressStatusBar()
        {
            // 이 호출은 Windows.Forms 폼 디자이너에 필요합니다.
            InitializeComponent();
        }

        /// <summary>
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.defaultProgressBar1 = new DRARODOR.Controls.Default.DefaultProgressBar();
            this.SuspendLayout();
            // 
            // defaultProgressBar1
            // 
            this.defaultProgressBar1.BarOffset = 1;
            this.defaultProgressBar1.Caption = "Progress";
            this.defaultProgressBar1.CaptionColor = System.Drawing.Color.Black;
            this.defaultProgressBar1.CaptionMode = DRARODOR.Controls.Default.ProgressCaptionMode.Percent;
            this.defaultProgressBar1.CaptionShadowColor = System.Drawing.Color.White;
            this.defaultProgressBar1.ChangeByMouse = false;
            this.defaultProgressBar1.DashSpace = 2;
            this.defaultProgressBar1.DashWidth = 5;
            this.defaultProgressBar1.Edge = DRARODOR.Controls.Default.ProgressBarEdge.Rounded;
            this.defaultProgressBar1.EdgeColor = System.Drawing.Color.Gray;
            this.defaultProgressBar1.EdgeLightColor = System.Drawing.Color.LightGray;
            this.defaultProgressBar1.EdgeWidth = 1;
            this.defaultProgressBar1.FloodPercentage = 0.2F;
            this.defaultProgressBar1.FloodStyle = DRARODOR.Controls.Default.ProgressFloodStyle.Standard;
            this.defaultProgressBar1.Invert = false;
            this.defaultProgressBar1.Location = new System.Drawing.Point(17, 17);
            this.defaultProgressBar1.MainColor = System.Drawing.Color.FromArgb(((System.Byte)(29)), ((System.Byte)(208)), ((System.Byte)(33)));
            this.defaultProgressBar1.Maximum = 100;
            this.defaultProgressBar1.Minimum = 0;
            this.defaultProgressBar1.Name = "defaultProgressBar1";
            this.defaultProgressBar1.Orientation = DRARODOR.Controls.Default.ProgressBarDirection.Horizontal;
            this.defaultProgressBar1.ProgressBackColor = System.Drawing.Color.White;
            this.defaultProgressBar1.ProgressBarStyle = DRARODOR.Controls.Default.ProgressStyle.Dashed;
            this.defaultProgressBar1.SecondColor = System.Drawing.SystemColors.Window;
            this.defaultProgressBar1.Shadow = true;
            this.defaultProgressBar1.ShadowOffset = 1;
            this.defaultProgressBar1.Size = new System.Drawing.Size(100, 20);
            this.defaultProgressBar1.Step = 1;
            this.defaultProgressBar1.TabIndex = 0;
            this.defaultProgressBar1.TextAntialias = true;
            this.defaultProgressBar1.Value = 0;

            this.Controls.Add(this.defaultProgressBar1);
            this.ResumeLayout(false);
        }
#endregion

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged (e);
            // Keeps a 20-pixel gap from the right edge at y 2. With a 400-pixel status bar and the
            // 100-pixel progress bar, x becomes 280.
            this.defaultProgressBar1.Location = new Point(this.Width - this.defaultProgressBar1.Width - 20, 2);
        }

        public void Refresh(string text,int percent)
        {
            this.Text = text;
            // Out-of-range input is clamped. With the 0 to 100 range set up above, 150 becomes 100
            // and -5 becomes 0.
            if(percent < this.defaultProgressBar1.Minimum)
            {
                percent = this.defaultProgressBar1.Minimum;
            }
            else if(percent > this.defaultProgressBar1.Maximum)
            {
                percent = this.defaultProgressBar1.Maximum;
            }
            this.defaultProgressBar1.Value = percent;	
        }

        public int Value
        {
            get
            {
                return this.defaultProgressBar1.Value;
            }
            set
            {
                // Unlike Refresh, this setter passes the value on unclamped.
                this.defaultProgressBar1.Value = value;
            }
        }

        public void IncreaseProgress()
        {
            int i = this.defaultProgressBar1.Value;
            i ++;
            // Stops at Maximum, so calling this at 100 leaves the value at 100. DecreaseProgress
            // stops at Minimum the same way.
            if(i > this.defaultProgressBar1.Maximum)
            {
                i = this.defaultProgressBar1.Maximum;
            }
            this.defaultProgressBar1.Value = i;
        }

        public void DecreaseProgress()
        {
            int i = this.defaultProgressBar1.Value;
            i --;
            if(i < this.defaultProgressBar1.Minimum)
            {
                i = this.defaultProgressBar1.Minimum;
            }
            this.defaultProgressBar1.Value = i;
        }
    }
}
