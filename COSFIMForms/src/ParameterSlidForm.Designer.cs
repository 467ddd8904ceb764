using DRARODOR;
using DRARODOR.Forms;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;
using COSFIM.Data;

namespace COSFIM.Forms
{
    /// <summary>
    /// 유효강우와 하도추적 방법을 선택하는 슬라이드 창입니다.
    /// </summary>
    internal partial class ParameterSlidForm : SlideForm
    {
        #region Private Member Fileds

        private System.ComponentModel.IContainer components = null;
        private DRARODOR.Controls.Default.DefaultComboBox cboRFType;
        private DRARODOR.Controls.Default.DefaultComboBox cboChannelType;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel2;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;

        #endregion

        #region Private Member Method

        /// <summary>
        /// 해당 클래스를 릴리즈 시킵니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 해당 컨트롤을 초기화에 필요해 컨테이너입니다.
        /// </summary>
        private void InitializeComponent()
        {
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem1 = new DRARODOR.Controls.Default.DefaultComboBoxItem("F1-Rsa", 1);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem2 = new DRARODOR.Controls.Default.DefaultComboBoxItem("SCS-CN,IA", 2);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem3 = new DRARODOR.Controls.Default.DefaultComboBoxItem("저류함수법", 1);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem4 = new DRARODOR.Controls.Default.DefaultComboBoxItem("Muskingum", 2);
            DRARODOR.Controls.Default.DefaultComboBoxItem defaultComboBoxItem5 = new DRARODOR.Controls.Default.DefaultComboBoxItem("Muskingum-Cunge", 3);
            this.cboRFType = new DRARODOR.Controls.Default.DefaultComboBox();
            this.cboChannelType = new DRARODOR.Controls.Default.DefaultComboBox();
            this.DefaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.SuspendLayout();
            // 
            // cboRFType
            // 
            this.cboRFType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            defaultComboBoxItem1.Label = "F1-Rsa";
            defaultComboBoxItem1.Value = 1;
            defaultComboBoxItem2.Label = "SCS-CN,IA";
            defaultComboBoxItem2.Value = 2;
            this.cboRFType.Items.AddRange(new DRARODOR.Controls.Default.DefaultComboBoxItem[] {
            defaultComboBoxItem1,
            defaultComboBoxItem2});
            this.cboRFType.Location = new System.Drawing.Point(81, 2);
            this.cboRFType.Name = "cboRFType";
            this.cboRFType.SelectedItem = null;
            this.cboRFType.Size = new System.Drawing.Size(144, 20);
            this.cboRFType.TabIndex = 45;
            this.cboRFType.SelectedIndexChanged += new System.EventHandler(this.cboRFType_SelectedIndexChanged);
            // 
            // cboChannelType
            // 
            this.cboChannelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            defaultComboBoxItem3.Label = "저류함수법";
            defaultComboBoxItem3.Value = 1;
            defaultComboBoxItem4.Label = "Muskingum";
            defaultComboBoxItem4.Value = 2;
            defaultComboBoxItem5.Label = "Muskingum-Cunge";
            defaultComboBoxItem5.Value = 3;
            this.cboChannelType.Items.AddRange(new DRARODOR.Controls.Default.DefaultComboBoxItem[] {
            defaultComboBoxItem3,
            defaultComboBoxItem4,
            defaultComboBoxItem5});
            this.cboChannelType.Location = new System.Drawing.Point(81, 28);
            this.cboChannelType.Name = "cboChannelType";
            this.cboChannelType.SelectedItem = null;
            this.cboChannelType.Size = new System.Drawing.Size(144, 20);
            this.cboChannelType.TabIndex = 44;
            this.cboChannelType.SelectedIndexChanged += new System.EventHandler(this.cboChannelType_SelectedIndexChanged);
            // 
            // DefaultLabel2
            // 
            this.DefaultLabel2.AutoSize = true;
            this.DefaultLabel2.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel2.Location = new System.Drawing.Point(6, 31);
            this.DefaultLabel2.Name = "DefaultLabel2";
            this.DefaultLabel2.Size = new System.Drawing.Size(65, 12);
            this.DefaultLabel2.TabIndex = 47;
            this.DefaultLabel2.Text = "하도추적 : ";
            // 
            // DefaultLabel1
            // 
            this.DefaultLabel1.AutoSize = true;
            this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel1.Location = new System.Drawing.Point(6, 5);
            this.DefaultLabel1.Name = "DefaultLabel1";
            this.DefaultLabel1.Size = new System.Drawing.Size(65, 12);
            this.DefaultLabel1.TabIndex = 46;
            this.DefaultLabel1.Text = "유효강우 : ";
            // 
            // ParameterSlidForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(229, 48);
            this.Controls.Add(this.cboRFType);
            this.Controls.Add(this.cboChannelType);
            this.Controls.Add(this.DefaultLabel2);
            this.Controls.Add(this.DefaultLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ParameterSlidForm";
            this.Text = "ParameterSlidForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
