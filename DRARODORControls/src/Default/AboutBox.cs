namespace DRARODOR.Controls.Default
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// 컨트롤 라이브러리 정보 대화 상자. 디자이너의 "대하여" 동사가 연다.
    /// </summary>
    public class AboutBox : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.Button button_OK;

        /// <summary>
        /// 생성자
        /// </summary>
        public AboutBox()
        {
            InitializeComponent();

            AssemblyName name = typeof(AboutBox).Assembly.GetName();
            this.label_Name.Text = name.Name;
            this.label_Version.Text = "버전 " + name.Version;
        }

        #region Windows Form 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메소드입니다.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Name = new System.Windows.Forms.Label();
            this.label_Version = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.ForeColor = System.Drawing.Color.Sienna;
            this.label_Name.Location = new System.Drawing.Point(16, 16);
            this.label_Name.Name = "label_Name";
            this.label_Name.TabIndex = 0;
            // 
            // label_Version
            // 
            this.label_Version.AutoSize = true;
            this.label_Version.Location = new System.Drawing.Point(16, 40);
            this.label_Version.Name = "label_Version";
            this.label_Version.TabIndex = 1;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(192, 72);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "확인";
            // 
            // AboutBox
            // 
            this.AcceptButton = this.button_OK;
            this.ClientSize = new System.Drawing.Size(280, 108);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.label_Version);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "정보";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// 정보 대화 상자를 모달로 보여 준다.
        /// </summary>
        public static void ShowModal()
        {
            using (AboutBox dlg = new AboutBox())
            {
                dlg.ShowDialog();
            }
        }
    }
}
