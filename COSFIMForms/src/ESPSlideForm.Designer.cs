namespace COSFIM.Forms
{
    partial class ESPSlideForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_ESP = new DRARODOR.Controls.Default.DefaultImageButton();
            this.label8 = new DRARODOR.Controls.Default.DefaultLabel();
            this.SuspendLayout();
            // 
            // button_ESP
            // 
            this.button_ESP.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_ESP.FocusRectangleEnabled = true;
            this.button_ESP.Image = null;
            this.button_ESP.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_ESP.ImageBorderEnabled = false;
            this.button_ESP.ImageDropShadow = false;
            this.button_ESP.ImageFocused = null;
            this.button_ESP.ImageInactive = null;
            this.button_ESP.ImageMouseOver = null;
            this.button_ESP.ImageNormal = global::COSFIM.Forms.Properties.Resources.zoom;
            this.button_ESP.ImagePressed = null;
            this.button_ESP.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_ESP.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_ESP.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_ESP.Location = new System.Drawing.Point(92, 4);
            this.button_ESP.Name = "button_ESP";
            this.button_ESP.OffsetPressedContent = true;
            this.button_ESP.Size = new System.Drawing.Size(24, 23);
            this.button_ESP.StretchImage = false;
            this.button_ESP.TabIndex = 19;
            this.button_ESP.TextDropShadow = false;
            this.button_ESP.Click += new System.EventHandler(this.button_ESP_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Sienna;
            this.label8.Location = new System.Drawing.Point(10, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 12);
            this.label8.TabIndex = 17;
            this.label8.Text = "ESP 설정";
            // 
            // ESPSlideForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(104, 27);
            this.Controls.Add(this.button_ESP);
            this.Controls.Add(this.label8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ESPSlideForm";
            this.Text = "ESPForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DRARODOR.Controls.Default.DefaultImageButton button_ESP;
        private DRARODOR.Controls.Default.DefaultLabel label8;
    }
}
