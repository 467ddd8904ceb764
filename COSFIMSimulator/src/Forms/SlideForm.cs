using System;
using System.Drawing;
using System.Windows.Forms;

using Message = COSFIMSimulator.Data.Message;

namespace COSFIMSimulator.Forms
{
    /// <summary>
    /// 새 상황 메시지를 알리는 팝업: 화면 오른쪽 아래에서 밀려 올라와 몇 초 뒤 사라진다. 누르면 Click 이 일어난다.
    /// </summary>
    internal class SlideForm : Form
    {
        private const int SHOW_TIME = 8000;
        private readonly Label label_Title = new Label();
        private readonly Label label_Desc = new Label();
        private readonly Timer timer = new Timer { Interval = 15 };
        private Message message;
        private int targetTop;
        private int shownTime;

        public SlideForm()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.FromArgb(244, 244, 250);
            ClientSize = new Size(260, 90);
            Text = "상황 알림";

            label_Title.SetBounds(6, 6, 248, 18);
            label_Title.ForeColor = Color.Sienna;
            label_Title.Font = new Font(Font, FontStyle.Bold);
            label_Desc.SetBounds(6, 28, 248, 56);
            Controls.Add(label_Title);
            Controls.Add(label_Desc);
            // 글자를 눌러도 창을 누른 것으로 본다.
            label_Title.Click += delegate(object sender, EventArgs e) { OnClick(e); };
            label_Desc.Click += delegate(object sender, EventArgs e) { OnClick(e); };
            timer.Tick += timer_Tick;
        }

        /// <summary>
        /// 보여 줄 메시지
        /// </summary>
        public Message Message
        {
            get { return message; }
            set
            {
                message = value;
                label_Title.Text = string.Format("{0:MM.dd HH:mm} {1}", message.Time.Date, message.Title);
                label_Desc.Text = message.Desc;
            }
        }

        /// <summary>
        /// 화면 오른쪽 아래에서 밀어 올려 보여 준다.
        /// </summary>
        public void Slide()
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            targetTop = area.Bottom - Height;
            Location = new Point(area.Right - Width, area.Bottom);
            shownTime = 0;
            Show();
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (Top > targetTop)
            {
                Top = Math.Max(targetTop, Top - 6);
                return;
            }
            shownTime += timer.Interval;
            if (shownTime >= SHOW_TIME)
            {
                timer.Stop();
                Close();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            timer.Stop();
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
