/*
 * Shows a dialog whose property grid edits a given control in place. ShowModal builds the dialog,
 * blocks until it closes and reports whether it closed with OK, disposing the form either way.
 */
namespace DRARODOR.Controls.Default 
{
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Text;
    using System.Windows.Forms;

    /// <summary>
    /// DefaultComboBoxEditor에 대한 요약 설명입니다.
    /// </summary>
    public class DefaultControlEditor : System.Windows.Forms.Form 
    {
        private System.Windows.Forms.PropertyGrid propertyGrid;
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components;

		public DefaultControlEditor(IBaseControl control)
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

            // The grid writes each change straight to the control while the dialog is open, and
            // the dialog result does not undo them.
            propertyGrid.SelectedObject = control;
		}

		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메소드입니다.
		/// 이 메소드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
        {
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.CommandsVisibleIfAvailable = true;
            this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid.LargeButtons = false;
            this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new System.Drawing.Size(464, 510);
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.Text = "PropertyGrid";
            this.propertyGrid.ViewBackColor = System.Drawing.SystemColors.Window;
            this.propertyGrid.ViewForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // DefaultComboBoxEditor
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(464, 510);
            this.Controls.Add(this.propertyGrid);
            this.Name = "DefaultComboBoxEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "콤보박스 에디터";
            this.ResumeLayout(false);

        }
		#endregion

        public static bool ShowModal(IBaseControl con)
        {
            using(DefaultControlEditor dlg = new DefaultControlEditor(con))
            {
                // Any result other than OK, including closing the window, yields false.
                if(dlg.ShowDialog() == DialogResult.OK)
                {
                    return true;
                }
            }
            return false;
        }
    }	
}
