using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using DRARODOR.Controls.Default;

namespace COSFIM.Forms.Sub
{
    public class AboutForm : Form
    {
        #region fields...

        private System.ComponentModel.IContainer components;
        private TabControl TabControl1;
        private TabPage TabPage1;
        private DefaultLabel DefaultLabel2;
        private DefaultLabel DefaultLabel1;
        private DefaultPictureBox DefaultPictureBox1;
        private TabPage TabPage2;
        private RichTextBox RichTextBox1;

        #endregion

        /// <summary>
        /// Chains to the file-name constructor with "Read Me.txt", so the parameterless path loads
        /// that file from the manual folder.
        /// </summary>
        public AboutForm() : this("Read Me.txt")
        {
        }
        
        public AboutForm(string fileName)
        {
            // Must run before the lines below, because RichTextBox1 and DefaultLabel1 are null
            // until it creates them.
            InitializeComponent();

            string path = @"C:\COSFIM\GUI\Manual";

            path = Path.Combine(path, fileName);

            // A missing file is not an error: the second tab just stays empty.
            if (File.Exists(path))
            {
                // PlainText makes the control take the file as raw text instead of parsing it as
                // RTF.
                this.RichTextBox1.LoadFile(path, RichTextBoxStreamType.PlainText);
            }

            // Appends rather than replaces, so the label reads "COSFIM Ver " followed by a
            // four-part version such as 1.2.0.0.
            this.DefaultLabel1.Text += Assembly.GetCallingAssembly().GetName().Version.ToString();
        }

        public static void DoModal()
        {
            AboutForm form = new AboutForm();

            form.ShowDialog();
        }

        public static void DoModal(string fileName)
        {
            AboutForm form = new AboutForm(fileName);

            form.ShowDialog();
        }

        /// <summary>
        /// Keeps the width and sets only the height: 104 for the first tab, 248 for the second. Any
        /// other index leaves the size as it is.
        /// </summary>
        private void TabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (this.TabControl1.SelectedIndex)
            {
                case 0: this.Size = new Size(this.Size.Width, 104);
                    break;

                case 1: this.Size = new Size(this.Size.Width, 248);
                    break;
                
                default:
                    break;
            }
        }

       /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }
       
       #region Windows 폼 디자이너에서 생성한 코드

        /// <summary>
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.DefaultLabel2.Text = "Copyright by Sample Agency ⓒ All rights reserved.";
            // 
            // DefaultLabel1
            // 
            this.DefaultLabel1.AutoSize = true;
            this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel1.Location = new System.Drawing.Point(48, 8);
            this.DefaultLabel1.Name = "DefaultLabel1";
            this.DefaultLabel1.Size = new System.Drawing.Size(79, 12);
            this.DefaultLabel1.TabIndex = 3;
            this.DefaultLabel1.Text = "COSFIM Ver ";
            // 
            // DefaultPictureBox1
            // 
            this.DefaultPictureBox1.Image = global::COSFIM.Forms.Properties.Resources.Cosfim;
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
   
    }
}
