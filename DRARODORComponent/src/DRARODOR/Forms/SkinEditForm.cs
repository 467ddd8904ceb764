/*
 * Small fixed tool window that lists skin names. Choosing an entry stores its text in SkinName,
 * sets DialogResult to OK and closes the form, so a caller that opens it with ShowDialog reads
 * SkinName after an OK result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRARODOR.Forms
{
	/// <summary>
	/// SkinEditForm에 대한 요약 설명입니다.
	/// </summary>
	public class SkinEditForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;
        private System.Windows.Forms.ListBox listBox_Skin;
        private string skinName;
        public SkinEditForm() {
			InitializeComponent();
		}
		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null) components.Dispose();
                
			}
			base.Dispose( disposing );
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메소드입니다. 
		/// 이 메소드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent() {
			this.listBox_Skin = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// listBox_Skin
			// 
			this.listBox_Skin.ItemHeight = 12;
			this.listBox_Skin.Items.AddRange(new object[] {
																									"Default",
																									"Colorful1",
																									"Colorful2",
																									"Colorful3",
																									"Colorful4",
																									"Colorful5",
																									"Professional1",
																									"Professional2",
																									"Professional3",
																									"Simple1",
																									"Simple2",
																									"Simple3",
																									"Classic1",
																									"Classic2"});
			this.listBox_Skin.Location = new System.Drawing.Point(8, 8);
			this.listBox_Skin.Name = "listBox_Skin";
			this.listBox_Skin.Size = new System.Drawing.Size(120, 64);
			this.listBox_Skin.TabIndex = 18;
			this.listBox_Skin.SelectedIndexChanged += new System.EventHandler(this.listBox_Skin_SelectedIndexChanged);
			// 
			// SkinEditForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(138, 80);
			this.Controls.Add(this.listBox_Skin);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SkinEditForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SkinEditForm";
			this.ResumeLayout(false);
		}
		#endregion

        private void listBox_Skin_SelectedIndexChanged(object sender, EventArgs e) {
            this.skinName = this.listBox_Skin.Items[this.listBox_Skin.SelectedIndex].ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Setting this only stores the string; it does not select the matching list entry.
        /// </summary>
        public string SkinName {
            set {skinName = value;}
            get {return skinName;}
        }
    }
}
