/*
 * Edits the font name, font size and viewer program path of a Config.Data object passed through
 * slot 0. Setting the slot copies the object's values into the controls. Apply writes the controls
 * back into that same object and only then raises ConfigChanged, so handlers read the new values.
 * Close discards edits that were not applied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRARODOR.Controls;
using DRARODOR.Forms;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// 옵션 창: 화면 글꼴(이름, 크기)과 파일 보기 프로그램 경로(Config.Data)를 고친다.
    /// 적용하면 ConfigChanged를 발생시킨다.
    /// </summary>
    internal class ConfigForm : BaseForm
    {
        /// <summary>
        /// 설정이 적용되었을 때 발생한다.
        /// </summary>
        public event EventHandler ConfigChanged;

        /// <summary>
        /// The object edited in place. It is null when slot 0 holds something else, and then Apply
        /// does nothing.
        /// </summary>
        private Config.Data data;
        private FontComboBox comboBox_Font;
        private NumericUpDown numericUpDown_Size;
        private TextBox textBox_ViewProcess;

        public ConfigForm()
        {
            this.Text = "옵션";
            this.ClientSize = new Size(380, 150);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            this.comboBox_Font = new FontComboBox();
            this.comboBox_Font.Name = "comboBox_Font";
            this.numericUpDown_Size = new NumericUpDown();
            // Sizes are kept between 6 and 72 points; the indexer clamps stored values into this
            // range.
            this.numericUpDown_Size.Minimum = 6;
            this.numericUpDown_Size.Maximum = 72;
            this.textBox_ViewProcess = new TextBox();
            Button button_Find = new Button();
            button_Find.Text = "찾기";
            button_Find.Click += new EventHandler(this.button_Find_Click);
            Button button_Apply = new Button();
            button_Apply.Text = "적용";
            button_Apply.Click += new EventHandler(this.button_Apply_Click);
            Button button_Close = new Button();
            button_Close.Text = "닫기";
            button_Close.Click += delegate { this.Close(); };

            // Rows sit 30 pixels apart; AddRow places each label at x 10 and its control at x 105.
            this.AddRow("글꼴", this.comboBox_Font, 12, 260);
            this.AddRow("크기", this.numericUpDown_Size, 42, 60);
            this.AddRow("보기 프로그램", this.textBox_ViewProcess, 72, 200);
            button_Find.SetBounds(310, 71, 60, 23);
            button_Apply.SetBounds(220, 112, 70, 26);
            button_Close.SetBounds(300, 112, 70, 26);
            this.Controls.AddRange(new Control[] { button_Find, button_Apply, button_Close });
            // Pressing Enter in any field triggers Apply; the form stays open after applying.
            this.AcceptButton = button_Apply;
        }

        private void AddRow(string caption, Control control, int y, int width)
        {
            Label label = new Label();
            label.Text = caption;
            // The label is shifted 3 pixels down so its text lines up with the 23-pixel-high
            // control.
            label.SetBounds(10, y + 3, 95, 20);
            control.SetBounds(105, y, width, 23);
            this.Controls.Add(label);
            this.Controls.Add(control);
        }

        /// <summary>
        /// [0] = Config.Data
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get { return base[index]; }
            set
            {
                base[index] = value;
                this.data = value as Config.Data;
                // With a non-Config value the controls keep their previous contents.
                if (this.data == null) return;

                this.comboBox_Font.Text = this.data.FontName;
                // NumericUpDown.Value throws for values outside Minimum..Maximum, so the stored
                // size is clamped first: 100 becomes 72 and 4 becomes 6.
                this.numericUpDown_Size.Value = Math.Max(this.numericUpDown_Size.Minimum, Math.Min(this.numericUpDown_Size.Maximum, this.data.FontSize));
                this.textBox_ViewProcess.Text = this.data.ViewProcessPath;
            }
        }

        private void button_Find_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "프로그램 (*.exe)|*.exe|모든 파일 (*.*)|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.textBox_ViewProcess.Text = dialog.FileName;
                }
            }
        }

        private void button_Apply_Click(object sender, EventArgs e)
        {
            if (this.data == null) return;

            // The font name is taken as typed, without checking that such a font exists.
            this.data.FontName = this.comboBox_Font.Text;
            this.data.FontSize = (int)this.numericUpDown_Size.Value;
            this.data.ViewProcessPath = this.textBox_ViewProcess.Text;

            if (this.ConfigChanged != null)
            {
                this.ConfigChanged(this, EventArgs.Empty);
            }
        }
    }
}
