namespace FLDWAV.Forms {
    partial class AboutForm {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.DefaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultPictureBox1 = new DRARODOR.Controls.Default.DefaultPictureBox();
            this.TabPage2 = new System.Windows.Forms.TabPage();
            this.RichTextBox1 = new System.Windows.Forms.RichTextBox();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultPictureBox1)).BeginInit();
            this.TabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl1
            // 
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControl1.Location = new System.Drawing.Point(0, 0);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(383, 70);
            this.TabControl1.TabIndex = 3;
            // 
            // TabPage1
            // 
            this.TabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.TabPage1.Controls.Add(this.DefaultLabel2);
            this.TabPage1.Controls.Add(this.DefaultLabel1);
            this.TabPage1.Controls.Add(this.DefaultPictureBox1);
            this.TabPage1.Location = new System.Drawing.Point(4, 21);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.Size = new System.Drawing.Size(375, 45);
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "정보";
            // 
            // DefaultLabel2
            // 
            this.DefaultLabel2.AutoSize = true;
            this.DefaultLabel2.Font = new System.Drawing.Font("돋움", 10F, System.Drawing.FontStyle.Bold);
            this.DefaultLabel2.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel2.Location = new System.Drawing.Point(48, 27);
            this.DefaultLabel2.Name = "DefaultLabel2";
            this.DefaultLabel2.Size = new System.Drawing.Size(325, 14);
            this.DefaultLabel2.TabIndex = 4;
            this.DefaultLabel2.Text = "Copyright by PelteNex ⓒ All rights reserved.";
            // 
            // DefaultLabel1
            // 
            this.DefaultLabel1.AutoSize = true;
            this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel1.Location = new System.Drawing.Point(48, 8);
            this.DefaultLabel1.Name = "DefaultLabel1";
            this.DefaultLabel1.Size = new System.Drawing.Size(80, 12);
            this.DefaultLabel1.TabIndex = 3;
            this.DefaultLabel1.Text = "FLDWAV Ver ";
            // 
            // DefaultPictureBox1
            // 
            this.DefaultPictureBox1.Image = global::FLDWAV.Core.Properties.Resources.fldwav;
            this.DefaultPictureBox1.Location = new System.Drawing.Point(8, 8);
            this.DefaultPictureBox1.Name = "DefaultPictureBox1";
            this.DefaultPictureBox1.Size = new System.Drawing.Size(32, 32);
            this.DefaultPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.DefaultPictureBox1.TabIndex = 2;
            this.DefaultPictureBox1.TabStop = false;
            // 
            // TabPage2
            // 
            this.TabPage2.Controls.Add(this.RichTextBox1);
            this.TabPage2.Location = new System.Drawing.Point(4, 21);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.Size = new System.Drawing.Size(375, 45);
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "업데이트 사항";
            // 
            // RichTextBox1
            // 
            this.RichTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.RichTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBox1.Font = new System.Drawing.Font("돋움", 9F);
            this.RichTextBox1.ForeColor = System.Drawing.Color.Sienna;
            this.RichTextBox1.Location = new System.Drawing.Point(0, 0);
            this.RichTextBox1.Name = "RichTextBox1";
            this.RichTextBox1.ReadOnly = true;
            this.RichTextBox1.Size = new System.Drawing.Size(375, 45);
            this.RichTextBox1.TabIndex = 0;
            this.RichTextBox1.Text = "";
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 70);
            this.Controls.Add(this.TabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "정보";
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.TabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultPictureBox1)).EndInit();
            this.TabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TabControl TabControl1;
        private System.Windows.Forms.TabPage TabPage1;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel2;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
        private DRARODOR.Controls.Default.DefaultPictureBox DefaultPictureBox1;
        private System.Windows.Forms.TabPage TabPage2;
        private System.Windows.Forms.RichTextBox RichTextBox1;
    }
}
