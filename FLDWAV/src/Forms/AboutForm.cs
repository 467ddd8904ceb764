using System;
using System.Reflection;
using System.Windows.Forms;

namespace FLDWAV.Forms
{
	/// <summary>
	/// AboutForm에 대한 요약 설명입니다.
	/// </summary>
	public partial class AboutForm : System.Windows.Forms.Form
	{
		#region Constructor

		public AboutForm():this("수리 ReadMe.txt"){}
		
		public AboutForm( string fileName )
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
			// The help file is looked up only in this fixed folder; a missing file leaves the
			// update tab empty rather than failing.
			string path = @"C:\COSFIM\GUI\Manual";
			path = System.IO.Path.Combine(path, fileName);

			if(System.IO.File.Exists(path))
			{
				RichTextBox1.LoadFile(path, RichTextBoxStreamType.PlainText);
			}

			// Appends the running assembly's version to the designer text "FLDWAV Ver ".
			this.DefaultLabel1.Text += Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}
		
		#endregion

		#region open

		/// <summary>
		/// 이 윈도우를 Modal창으로 보여줍니다.
		/// </summary>
		public static void DoModal()
		{
			AboutForm dlg = new AboutForm();
			dlg.ShowDialog();
		}

		/// <summary>
		/// 이 윈도우를 Modal창으로 보여줍니다.
		/// </summary>
		/// <param name="fileName">호출할 파일이름. 이 파일은 manual 폴더에 있어야 합니다.</param>
		public static void DoModal(string fileName)
		{
			AboutForm dlg = new AboutForm(fileName);
			dlg.ShowDialog();
		}
		#endregion

		/// <summary>
		/// Switches the window height to fit the tab: 104 for the short info tab, 248 for the
		/// update notes.
		/// </summary>
		private void TabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch (this.TabControl1.SelectedIndex)
			{
				case 0:
					this.Size = new System.Drawing.Size(this.Size.Width, 104);
					break;
				case 1:
					this.Size = new System.Drawing.Size(this.Size.Width, 248);
					break;
				default:
					break;
			}
		}
	}
}
