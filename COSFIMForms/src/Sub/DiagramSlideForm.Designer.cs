using System;
using System.Drawing;

using System.Windows.Forms;

namespace COSFIM.Forms.Sub
{
    partial class DiagramSlideForm
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DRARODOR.Controls.Default.DefaultImageButton button_Area;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Area = new DRARODOR.Controls.Default.DefaultImageButton();
            this.SuspendLayout();
            // 
            // button_Area
            // 
            this.button_Area.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Area.FocusRectangleEnabled = true;
            this.button_Area.Image = null;
            this.button_Area.ImageAlign  = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Area.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Area.ImageBorderEnabled = false;
            this.button_Area.ImageDropShadow = false;
            this.button_Area.ImageFocused = null;
            this.button_Area.ImageInactive = null;
            this.button_Area.ImageMouseOver = null;
            this.button_Area.ImageNormal = global::COSFIM.Forms.Properties.Resources.map;
            this.button_Area.ImagePressed = null;
            this.button_Area.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Area.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Area.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Area.Location = new System.Drawing.Point(1, 0);
            this.button_Area.Name = "button_Area";
            this.button_Area.OffsetPressedContent = true;
            this.button_Area.Size = new System.Drawing.Size(77, 30);
            this.button_Area.StretchImage = false;
            this.button_Area.TabIndex = 4;
            this.button_Area.Text = "유역도";
            this.button_Area.TextDropShadow = true;
            this.button_Area.Click += new System.EventHandler(this.button_Area_Click);
            // 
            // DiagramSlideForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(303, 129);
            this.Controls.Add(this.button_Area);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DiagramSlideForm";
            this.ShowInTaskbar = false;
            this.Text = "DiagramSlideForm";
            this.ResumeLayout(false);
        }
        #endregion
    }

}
