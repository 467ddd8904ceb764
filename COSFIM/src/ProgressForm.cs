using System;
using System.Drawing;
using System.Windows.Forms;

namespace COSFIM
{
    /// <summary>
    /// 작업의 진행 상황 (문구와 진행률) 을 보여주는 작은 창.
    /// 부르는 쪽은 ShowDialog 뒤에 작업을 시작하므로 ShowDialog 는 창을 띄우고 바로 돌아옵니다.
    /// Text 와 Value 는 작업 스레드에서 바꾸어도 됩니다.
    /// </summary>
    public class ProgressForm : Form
    {
        #region 필드
        private Label label;
        private ProgressBar progressBar;
        private string message = string.Empty;
        #endregion

        #region 생성자
        /// <summary>
        /// 0 ~ 100 의 진행률로 만듭니다.
        /// </summary>
        public ProgressForm()
        {
            label = new Label();
            label.Location = new Point(12, 12);
            label.Size = new Size(296, 36);
            label.TextAlign = ContentAlignment.MiddleLeft;

            progressBar = new ProgressBar();
            progressBar.Location = new Point(12, 54);
            progressBar.Size = new Size(296, 18);
            progressBar.Minimum = 0;
            progressBar.Maximum = 100;

            ClientSize = new Size(320, 84);
            Controls.Add(label);
            Controls.Add(progressBar);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            label.Text = message;
        }
        #endregion

        #region 속성
        /// <summary>
        /// 진행 문구 (창 제목과 본문에 함께 보입니다)
        /// </summary>
        public override string Text
        {
            get { return message; }
            set
            {
                message = value ?? string.Empty;
                OnOwnThread(delegate
                {
                    base.Text = message;
                    if (label != null)
                        label.Text = message;
                });
            }
        }

        /// <summary>
        /// 진행률 (0 ~ Maximum 으로 잘립니다)
        /// </summary>
        public int Value
        {
            get { return progressBar.Value; }
            set
            {
                OnOwnThread(delegate
                {
                    progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, value));
                });
            }
        }

        /// <summary>
        /// 진행률의 최댓값
        /// </summary>
        public int Maximum
        {
            get { return progressBar.Maximum; }
            set { OnOwnThread(delegate { progressBar.Maximum = value; }); }
        }
        #endregion

        #region 메서드
        /// <summary>
        /// 창을 띄우고 바로 돌아옵니다 (부르는 쪽이 그 뒤에 작업을 시작합니다).
        /// </summary>
        /// <returns>DialogResult.None</returns>
        public new DialogResult ShowDialog()
        {
            if (!Visible)
                Show();
            Refresh();
            return DialogResult.None;
        }

        /// <summary>
        /// 사용자가 닫으면 창을 없애지 않고 숨깁니다 (부르는 쪽은 같은 창을 다시 띄웁니다).
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// 창을 만든 스레드에서 실행합니다. 다른 스레드에서 부르면 기다리지 않고 넘깁니다.
        /// </summary>
        private void OnOwnThread(MethodInvoker method)
        {
            if (InvokeRequired)
                BeginInvoke(method);
            else
                method();
        }
        #endregion
    }
}
