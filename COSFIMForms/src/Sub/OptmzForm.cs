/*
 * Edits the optimization options kept in a fixed block file, a method code on its first line and
 * an objective-function code, plus a range for interval-average error, on its second. The
 * constructor loads the file into the shared data object, then copies it into the controls. The
 * change handlers write each edit back into data and rewrite the file at once, so the two stay in
 * step while the form is open. Setting the combo indexes and range text during binding can itself
 * run these handlers and save the file again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DRARODOR;
using DRARODOR.Forms;
using DRARODOR.IO;

using COSFIM.Data;

namespace COSFIM.Forms.Sub
{
    internal class OptmzForm : BaseForm
    {
        /// <summary>
        /// Loading and saving both use this one path.
        /// </summary>
        private const string FILE_PATH = @"C:\COSFIM\blc\OPTMZ.BLC";
        /// <summary>
        /// Holds the values read by LoadFile and updated by the handlers; SaveFile writes from it.
        /// </summary>
        private OptimData data = new OptimData();

        public OptmzForm()
        {
            InitializeComponent();

            // Loading must come before binding, since binding reads the loaded values.
            this.LoadFile();
            this.DataBinding();
        }

        private void LoadFile()
        {
            StreamReader reader = new StreamReader(FILE_PATH);
            string[] lines = reader.ReadLines();

            // Line 0 holds the method code as its first token; anything after it is the trailing
            // comment.
            this.data.Method = (OptimMethod)int.Parse(lines[0].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)[0]);
            
            // The second line's tokens are an equation code, then a range only for code 2.
            string[] values = lines[1].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            this.data.Equation = (StandardEquation)int.Parse(values[0]);
            // For any other equation the range keeps its default, which is also what the text box
            // shows.
            if (this.data.Equation == StandardEquation.AverageInterval)
            {
                // For interval-average error, the range is read from the second token (as SaveFile writes it) and
                // truncated to an int.
                this.data.OptimRange = (int)double.Parse( values[1] );
            }
        }
        private void SaveFile()
        {
            // The file is read again on each save, so it must already have at least two lines.
            StreamReader reader = new StreamReader(FILE_PATH);
            string[] lines = reader.ReadLines();

            // Both lines are rewritten with their trailing comments, so the file stays readable by
            // hand. Lines past the second are written back unchanged.
            lines[0] = ((int)this.data.Method).ToString() + "   !/// 최적화 옵션 선택   1: GOLDEN SEARCH,  2: PATTERN SEARCH , 3 : SHUFFLED COMPLEX EVOLUTION METHOD.";
            // The range is written only for interval-average error, as a second token.
            lines[1] = ((int)this.data.Equation) + ( this.data.Equation == StandardEquation.AverageInterval ? "   " + this.data.OptimRange : string.Empty ) + "   !///      1 : 전구간 표준오차 ,    2 : 구간 평균 표준오차 ";

            StreamWriter writer = new StreamWriter(FILE_PATH);
            writer.WriteLines(lines);
        }

        private void DataBinding()
        {
            // Combo item values start at 1, so each index is the stored code minus one.
            this.comboBox_Method.SelectedIndex = (int)this.data.Method - 1;
            // With items valued 1 and 2, code 2 (interval average) selects index 1.
            this.comboBox_Function.SelectedIndex = (int)this.data.Equation - 1;
            this.textBox_Range.Text = this.data.OptimRange.ToString();
        }

        private void comboBox_Method_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.data.Method = (OptimMethod)this.comboBox_Method.SelectedItem.Value;
            this.SaveFile();
        }
        private void comboBox_Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Code 1 is whole-range error and code 2 is interval-average error, matching the combo
            // items.
            this.data.Equation = (StandardEquation)this.comboBox_Function.SelectedItem.Value;

            bool isVisible = this.data.Equation == StandardEquation.AverageInterval;
            this.DefaultLabel3.Visible = isVisible;
            this.textBox_Range.Visible = isVisible;
            // The height drops by 32 when the range row is hidden.
            this.Height = 120 - ( isVisible ? 0 : 32 );

            this.SaveFile();
        }
        private void textBox_Range_TextChanged(object sender, EventArgs e)
        {
            double value;
            // Text that does not parse, such as an empty box, leaves both the range and the file
            // unchanged.
            if (double.TryParse(this.textBox_Range.Text, out value))
            {
                // Every change that parses is saved at once, and fractional input is truncated.
                this.data.OptimRange = (int)value;
                this.SaveFile();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            var item1 = new DRARODOR.Controls.Default.DefaultComboBoxItem("GOLDEN SEARCH", 1);
            var item2 = new DRARODOR.Controls.Default.DefaultComboBoxItem("PATTERN SEARCH", 2);
            var item3 = new DRARODOR.Controls.Default.DefaultComboBoxItem("SCE METHOD", 3);

            var item4 = new DRARODOR.Controls.Default.DefaultComboBoxItem("전구간 표준오차", 1);
            var item5 = new DRARODOR.Controls.Default.DefaultComboBoxItem("구간 평균 표준오차", 2);
            this.textBox_Range = new DRARODOR.Controls.Default.DefaultTextBox();
            this.DefaultLabel3 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
            
            this.comboBox_Method = new DRARODOR.Controls.Default.DefaultComboBox();
            this.comboBox_Function = new DRARODOR.Controls.Default.DefaultComboBox();
            base.SuspendLayout();
            //
            // textBox_Range
            //
            this.textBox_Range.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.textBox_Range.Location = new System.Drawing.Point(112, 59);
            this.textBox_Range.Name = "textBox_Range";
            this.textBox_Range.Size = new System.Drawing.Size(120, 21);
            this.textBox_Range.TabIndex = 9;
            this.textBox_Range.Visible = false;
            this.textBox_Range.TextChanged += new System.EventHandler(this.textBox_Range_TextChanged);
            //
            // DefaultLabel3
            //
            this.DefaultLabel3.AutoSize = true;
            this.DefaultLabel3.ForeColor = Color.Sienna;
            this.DefaultLabel3.Location = new System.Drawing.Point(8, 63);
            this.DefaultLabel3.Name = "DefaultLabel3";
            this.DefaultLabel3.Size = new System.Drawing.Size(101, 12);
            this.DefaultLabel3.TabIndex = 8;
            this.DefaultLabel3.Text = "최적화 구간 입력:";
            this.DefaultLabel3.Visible = false;
            //
            // DefaultLabel1
            //
            this.DefaultLabel1.AutoSize = true;
            this.DefaultLabel1.ForeColor = Color.Sienna;
            this.DefaultLabel1.Location = new System.Drawing.Point(8, 10);
            this.DefaultLabel1.Name = "DefaultLabel1";
            this.DefaultLabel1.Size = new System.Drawing.Size(73, 12);
            this.DefaultLabel1.TabIndex = 7;
            this.DefaultLabel1.Text = "최적화 기법:";
            //
            // DefaultLabel2
            //
            this.DefaultLabel2.AutoSize = true;
            this.DefaultLabel2.ForeColor = Color.Sienna;
            this.DefaultLabel2.Location = new System.Drawing.Point(8, 37);
            this.DefaultLabel2.Name = "DefaultLabel2";
            this.DefaultLabel2.Size = new System.Drawing.Size(97, 12);
            this.DefaultLabel2.TabIndex = 6;
            this.DefaultLabel2.Text = "최적화 목적함수:";
            //
            // comboBox_Method
            //
            this.comboBox_Method.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.comboBox_Method.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            item1.Label = "GOLDEN SEARCH";
            item1.Value = 1;
            item2.Label = "PATTERN SEARCH";
            item2.Value = 2;
            item3.Label = "SCE METHOD";
            item3.Value = 3;
            this.comboBox_Method.Items.AddRange(new DRARODOR.Controls.Default.DefaultComboBoxItem[] { item1, item2, item3});
            this.comboBox_Method.Location = new System.Drawing.Point(112, 6);
            this.comboBox_Method.Name = "comboBox_Method";
            this.comboBox_Method.SelectedItem = null;
            this.comboBox_Method.Size = new System.Drawing.Size(120, 20);
            this.comboBox_Method.TabIndex = 4;
            this.comboBox_Method.SelectedIndexChanged += new System.EventHandler(this.comboBox_Method_SelectedIndexChanged);
            //
            // comboBox_Function
            //
            this.comboBox_Function.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.comboBox_Function.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            item4.Label = "전구간 표준오차";
            item4.Value = 1;
            item5.Label = "구간 평균 표준오차";
            item5.Value = 2;
            this.comboBox_Function.Items.AddRange(new DRARODOR.Controls.Default.DefaultComboBoxItem[] { item4, item5 });
            this.comboBox_Function.Location = new System.Drawing.Point(112, 33);
            this.comboBox_Function.Name = "comboBox_Function";
            this.comboBox_Function.SelectedItem = null;
            this.comboBox_Function.Size = new System.Drawing.Size(120, 20);
            this.comboBox_Function.TabIndex = 5;
            this.comboBox_Function.SelectedIndexChanged += new System.EventHandler(this.comboBox_Function_SelectedIndexChanged);
            //
            // OptmzForm
            //
            base.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(240, 86);
            base.Controls.Add(this.textBox_Range);
            base.Controls.Add(this.DefaultLabel3);
            base.Controls.Add(this.DefaultLabel1);
            base.Controls.Add(this.DefaultLabel2);
            base.Controls.Add(this.comboBox_Method);
            base.Controls.Add(this.comboBox_Function);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            base.Name = "OptmzForm";
            this.Text = "최적화 옵션 설정";
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private IContainer components;
        private DRARODOR.Controls.Default.DefaultTextBox textBox_Range;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel3;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel2;
        private DRARODOR.Controls.Default.DefaultComboBox comboBox_Method;
        private DRARODOR.Controls.Default.DefaultComboBox comboBox_Function;
        
    }
}
