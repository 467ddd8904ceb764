/*
 * Sends mouse wheel motion to the picker as Up or Down keystrokes, so scrolling steps the selected
 * date part like the arrow keys.
 */
using System;
using System.Windows.Forms;

namespace DRARODOR.Controls.Default
{
	/// <summary>
	/// 기본 DateTimePicker입니다.
	/// </summary>
	[Serializable]
	[System.ComponentModel.Designer(typeof(DefaultControlDesigner))]
	public class DefaultDateTimePicker : DateTimePicker
	{
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);

			if(e.Delta > 0) {
				SendKeys.Send("{UP}");
			}
			else {
				SendKeys.Send("{DOWN}");
			}
		}
	}
}
