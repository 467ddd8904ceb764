/*
 * Dialog that takes a document name plus a width and a height, each from 1 to 10000. OK and Cancel
 * close it through their DialogResult, and Enter and Esc trigger them through AcceptButton and
 * CancelButton. Callers preset and read the values through DocumentName and DocumentSize.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Draw.Core
{
    /// <summary>
    /// 문서 설정 대화 상자. 문서 이름과 크기를 입력 받는다.
    /// </summary>
    public class NewForm : System.Windows.Forms.Form
    {
        #region Field
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label label_Width;
        private System.Windows.Forms.NumericUpDown numericUpDown_Width;
        private System.Windows.Forms.Label label_Height;
        private System.Windows.Forms.NumericUpDown numericUpDown_Height;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        #endregion

        #region Constructor
        /// <summary>
        /// 생성자
        /// </summary>
        public NewForm()
        {
            // Builds and lays out the controls; until a caller sets them, the name starts empty
            // and the size starts at 1 by 1.
            InitializeComponent();
        }
        #endregion

        #region Windows Form 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메소드입니다.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Name = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_Width = new System.Windows.Forms.Label();
            this.numericUpDown_Width = new System.Windows.Forms.NumericUpDown();
            this.label_Height = new System.Windows.Forms.Label();
            this.numericUpDown_Height = new System.Windows.Forms.NumericUpDown();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(12, 15);
            this.label_Name.Name = "label_Name";
            this.label_Name.TabIndex = 0;
            this.label_Name.Text = "문서 이름";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(88, 12);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(180, 21);
            this.textBox_Name.TabIndex = 1;
            // 
            // label_Width
            // 
            this.label_Width.AutoSize = true;
            this.label_Width.Location = new System.Drawing.Point(12, 45);
            this.label_Width.Name = "label_Width";
            this.label_Width.TabIndex = 2;
            this.label_Width.Text = "너비";
            // 
            // numericUpDown_Width
            // 
            this.numericUpDown_Width.Location = new System.Drawing.Point(88, 42);
            this.numericUpDown_Width.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_Width.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Width.Name = "numericUpDown_Width";
            this.numericUpDown_Width.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_Width.TabIndex = 3;
            this.numericUpDown_Width.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_Height
            // 
            this.label_Height.AutoSize = true;
            this.label_Height.Location = new System.Drawing.Point(12, 75);
            this.label_Height.Name = "label_Height";
            this.label_Height.TabIndex = 4;
            this.label_Height.Text = "높이";
            // 
            // numericUpDown_Height
            // 
            this.numericUpDown_Height.Location = new System.Drawing.Point(88, 72);
            this.numericUpDown_Height.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDown_Height.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Height.Name = "numericUpDown_Height";
            this.numericUpDown_Height.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_Height.TabIndex = 5;
            this.numericUpDown_Height.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(112, 108);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 6;
            this.button_OK.Text = "확인";
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(193, 108);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Text = "취소";
            // 
            // NewForm
            // 
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(284, 143);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.label_Width);
            this.Controls.Add(this.numericUpDown_Width);
            this.Controls.Add(this.label_Height);
            this.Controls.Add(this.numericUpDown_Height);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "문서설정";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Property
        /// <summary>
        /// 문서 이름
        /// </summary>
        public string DocumentName
        {
            get { return this.textBox_Name.Text; }
            set { this.textBox_Name.Text = value; }
        }

        /// <summary>
        /// 문서 크기 (픽셀). 각 변은 1..10000 으로 맞춘다.
        /// </summary>
        public Size DocumentSize
        {
            get { return new Size((int)this.numericUpDown_Width.Value, (int)this.numericUpDown_Height.Value); }
            set
            {
                // Values are clamped before assignment because NumericUpDown.Value throws
                // ArgumentOutOfRangeException outside Minimum..Maximum; a width of 0 becomes 1 and
                // a width of 20000 becomes 10000.
                this.numericUpDown_Width.Value = Math.Max(this.numericUpDown_Width.Minimum, Math.Min(this.numericUpDown_Width.Maximum, value.Width));
                this.numericUpDown_Height.Value = Math.Max(this.numericUpDown_Height.Minimum, Math.Min(this.numericUpDown_Height.Maximum, value.Height));
            }
        }
        #endregion
    }
}
