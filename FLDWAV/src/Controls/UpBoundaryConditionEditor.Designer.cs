namespace FLDWAV.Controls
{
    partial class UpBoundaryConditionEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.defaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.textBox_Min = new DRARODOR.Controls.Default.DefaultTextBox();
            this.GroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.textBox_Min);
            this.GroupBox1.Controls.Add(this.defaultLabel2);
            this.GroupBox1.Controls.SetChildIndex(this.DefaultLabel7, 0);
            this.GroupBox1.Controls.SetChildIndex(this.DefaultLabel8, 0);
            this.GroupBox1.Controls.SetChildIndex(this.textBox_Flux, 0);
            this.GroupBox1.Controls.SetChildIndex(this.textBox_WaterLevel, 0);
            this.GroupBox1.Controls.SetChildIndex(this.defaultLabel2, 0);
            this.GroupBox1.Controls.SetChildIndex(this.textBox_Min, 0);
            // 
            // textBox_WaterLevel
            // 
            this.textBox_WaterLevel.Location = new System.Drawing.Point(82, 81);
            this.textBox_WaterLevel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_WaterLevel.Size = new System.Drawing.Size(70, 25);
            // 
            // DefaultLabel7
            // 
            this.DefaultLabel7.Location = new System.Drawing.Point(162, 85);
            // 
            // textBox_Flux
            // 
            this.textBox_Flux.Location = new System.Drawing.Point(237, 81);
            this.textBox_Flux.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.textBox_Flux.Size = new System.Drawing.Size(70, 25);
            // 
            // DefaultLabel8
            // 
            this.DefaultLabel8.Location = new System.Drawing.Point(6, 85);
            // 
            // defaultLabel2
            // 
            this.defaultLabel2.AutoSize = true;
            this.defaultLabel2.ForeColor = System.Drawing.Color.Sienna;
            this.defaultLabel2.Location = new System.Drawing.Point(321, 85);
            this.defaultLabel2.Name = "defaultLabel2";
            this.defaultLabel2.Size = new System.Drawing.Size(82, 15);
            this.defaultLabel2.TabIndex = 5;
            this.defaultLabel2.Text = "최소유량 : ";
            // 
            // textBox_Min
            // 
            this.textBox_Min.Location = new System.Drawing.Point(397, 81);
            this.textBox_Min.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBox_Min.Name = "textBox_Min";
            this.textBox_Min.Size = new System.Drawing.Size(70, 25);
            this.textBox_Min.TabIndex = 6;
            this.textBox_Min.TextChanged += new System.EventHandler(this.textBox_Min_TextChanged);
            // 
            // UpBoundaryConditionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "UpBoundaryConditionEditor";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DRARODOR.Controls.Default.DefaultTextBox textBox_Min;
        private DRARODOR.Controls.Default.DefaultLabel defaultLabel2;
    }
}
