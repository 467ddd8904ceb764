namespace COSFIMSimulator.Forms
{
    partial class LoginForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip ToolTip;
        private DRARODOR.Controls.Default.DefaultButton button_Accept;
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.PictureBox PictureBox;
        private System.Windows.Forms.ImageList ImageList;
        private DRARODOR.Controls.Default.DefaultTextBox textBox_PWD;
        private Microsoft.International.Windows.Forms.KoreanAutoCompleteTextBox textBox_ID;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel3;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel4;
        private System.Windows.Forms.CheckBox checkBox_Mode;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            try
            {
                string fileName = global::System.IO.Path.Combine(@"C:\COSFIM\GUI\ACCESS\", "Version");
                mdbVersionManager.Write(fileName);
            }
            catch { }

            base.Dispose(disposing);
        }

        #region Windows 폼 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.button_Accept = new DRARODOR.Controls.Default.DefaultButton();
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.PictureBox = new System.Windows.Forms.PictureBox();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.textBox_PWD = new DRARODOR.Controls.Default.DefaultTextBox();
            this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.textBox_ID = new Microsoft.International.Windows.Forms.KoreanAutoCompleteTextBox();
            this.DefaultLabel3 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel4 = new DRARODOR.Controls.Default.DefaultLabel();
            this.checkBox_Mode = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ID)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Accept
            // 
            this.button_Accept.BackColor = System.Drawing.Color.White;
            this.button_Accept.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Accept.ForeColor = System.Drawing.Color.Sienna;
            this.button_Accept.Location = new System.Drawing.Point(180, 113);
            this.button_Accept.Name = "button_Accept";
            this.button_Accept.Size = new System.Drawing.Size(79, 23);
            this.button_Accept.TabIndex = 31;
            this.button_Accept.Text = "확인";
            this.ToolTip.SetToolTip(this.button_Accept, "로그인을 시도 합니다.");
            this.button_Accept.UseVisualStyleBackColor = false;
            this.button_Accept.Click += new System.EventHandler(this.button_Accept_Click);
            // 
            // PictureBox
            // 
            this.PictureBox.Location = new System.Drawing.Point(253, 13);
            this.PictureBox.Name = "PictureBox";
            this.PictureBox.Size = new System.Drawing.Size(14, 14);
            this.PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox.TabIndex = 32;
            this.PictureBox.TabStop = false;
            this.PictureBox.Click += new System.EventHandler(this.PictureBox_Click);
            this.PictureBox.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.PictureBox.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList.Images.SetKeyName(0, "close_o.gif");
            this.ImageList.Images.SetKeyName(1, "close_d.gif");
            // 
            // textBox_PWD
            // 
            this.textBox_PWD.Location = new System.Drawing.Point(74, 138);
            this.textBox_PWD.Name = "textBox_PWD";
            this.textBox_PWD.PasswordChar = '*';
            this.textBox_PWD.Size = new System.Drawing.Size(100, 21);
            this.textBox_PWD.TabIndex = 30;
            // 
            // ToolTip
            // 
            this.ToolTip.AutoPopDelay = 5000;
            this.ToolTip.InitialDelay = 10;
            this.ToolTip.ReshowDelay = 100;
            // 
            // textBox_ID
            // 
            this.textBox_ID.FileName = "id.xml";
            this.textBox_ID.Location = new System.Drawing.Point(74, 114);
            this.textBox_ID.Name = "textBox_ID";
            this.textBox_ID.Size = new System.Drawing.Size(100, 21);
            this.textBox_ID.SupportType = Microsoft.International.Windows.SupportType.HangulSearch;
            this.textBox_ID.TabIndex = 29;
            // 
            // DefaultLabel3
            // 
            this.DefaultLabel3.AutoSize = true;
            this.DefaultLabel3.BackColor = System.Drawing.Color.White;
            this.DefaultLabel3.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel3.Location = new System.Drawing.Point(18, 118);
            this.DefaultLabel3.Name = "DefaultLabel3";
            this.DefaultLabel3.Size = new System.Drawing.Size(41, 12);
            this.DefaultLabel3.TabIndex = 26;
            this.DefaultLabel3.Text = "아이디";
            // 
            // DefaultLabel4
            // 
            this.DefaultLabel4.AutoSize = true;
            this.DefaultLabel4.BackColor = System.Drawing.Color.White;
            this.DefaultLabel4.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel4.Location = new System.Drawing.Point(18, 142);
            this.DefaultLabel4.Name = "DefaultLabel4";
            this.DefaultLabel4.Size = new System.Drawing.Size(53, 12);
            this.DefaultLabel4.TabIndex = 24;
            this.DefaultLabel4.Text = "패스워드";
            // 
            // checkBox_Mode
            // 
            this.checkBox_Mode.AutoSize = true;
            this.checkBox_Mode.BackColor = System.Drawing.Color.White;
            this.checkBox_Mode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_Mode.Location = new System.Drawing.Point(182, 142);
            this.checkBox_Mode.Name = "checkBox_Mode";
            this.checkBox_Mode.Size = new System.Drawing.Size(72, 16);
            this.checkBox_Mode.TabIndex = 33;
            this.checkBox_Mode.Text = "개별연습";
            this.checkBox_Mode.UseVisualStyleBackColor = false;
            // 
            // LoginForm
            // 
            this.AcceptButton = this.button_Accept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::COSFIMSimulator.Core.Properties.Resources.login;
            this.ClientSize = new System.Drawing.Size(280, 212);
            this.Controls.Add(this.checkBox_Mode);
            this.Controls.Add(this.button_Accept);
            this.Controls.Add(this.PictureBox);
            this.Controls.Add(this.textBox_PWD);
            this.Controls.Add(this.textBox_ID);
            this.Controls.Add(this.DefaultLabel3);
            this.Controls.Add(this.DefaultLabel4);
            this.Menu = this.mainMenu;
            this.Name = "LoginForm";
            this.Text = "로그인";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_ID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
