/*
 * A caller sets Description, shows the form as a dialog, and reads Description back afterwards.
 * Confirming returns OK and cancelling returns No. Each toolbar button hands its symbol to Insert,
 * which rewrites the whole text and then puts the caret back after the symbol.
 */
namespace MessageMgr
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using DRARODOR;
    using DRARODOR.Controls.Default;
    using DRARODOR.Forms;

    /// <summary>
    /// Dialog for editing message text, with toolbar buttons that insert symbols at the caret.
    /// Description carries the text in and out.
    /// </summary>
    internal class DescForm : BaseForm
    {
        private IContainer components = null;
        private DefaultButton button1;
        private DefaultButton button2;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private RichTextBox richTextBox1;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both toolbar buttons use the Text display style, so they show their symbol characters
        /// and the images loaded from resources are not drawn.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DescForm));
            this.button1 = new DRARODOR.Controls.Default.DefaultButton();
            this.button2 = new DRARODOR.Controls.Default.DefaultButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(322, 247);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "확인";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(403, 247);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "취소";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(490, 25);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "⊙";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton2.Text = "※";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.AcceptsTab = true;
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.richTextBox1.Location = new System.Drawing.Point(0, 25);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(490, 251);
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.Text = "";
            // 
            // DescForm
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(490, 276);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "DescForm";
            this.Text = "내용";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public DescForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// AcceptButton is this button, so pressing Enter also comes here and returns OK.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The result is No, not the Cancel set on button2 in the designer, because this
            // handler assigns it before Close. Callers should test for OK only.
            DialogResult = DialogResult.No;
            Close();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Insert("⊙");
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Insert("※");
        }

        /// <summary>
        /// The text is rebuilt from the plain Text string, so any formatting in the rich text box
        /// is lost after an insert.
        /// </summary>
        private void Insert(string text)
        {
            // Caret 위치에 String값을 삽입 시킨다.
            // 캐럿의 글자 위치는 SelectionStart 입니다 (Win32.GetCaretPos 는 Mono 에 시스템 캐럿이 없어 늘 (0,0) 입니다).
            int pos = richTextBox1.SelectionStart;
            // Replacing Text resets the selection, so the caret is placed again below.
            richTextBox1.Text = richTextBox1.Text.Insert(pos, text);
            // The +1 holds because each symbol inserted here is one character. For example, an
            // insert at index 5 leaves the caret at 6.
            richTextBox1.SelectionStart = pos + 1;
            richTextBox1.SelectionLength = 0;
        }

        /// <summary>
        /// The getter returns the box's current text even after a cancel, so callers should use it
        /// only when the dialog result is OK.
        /// </summary>
        public string Description
        {
            get { return this.richTextBox1.Text; }
            set { this.richTextBox1.Text = value; }
        }
    }
}
