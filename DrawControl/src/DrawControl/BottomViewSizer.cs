/*
 * Drag handle on the view's bottom edge: while the mouse is held, the view height becomes the
 * handle's top plus the drag offset, so top 300, pressed at 2 and moved to 12 gives 310; heights
 * under 100 are ignored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrawControl
{
	/// <summary>
	/// 폼의 사이즈를 조절하는 Control 입니다.
	/// </summary>
	internal class BottomViewSizer : ViewSizer
	{
		internal BottomViewSizer(GLView view):base(view){}

		internal override void OnHandleMove(Point location)
		{
			if(mouseDownFlag)
			{
				if(this.Location.Y + location.Y - downPoint.Y < 100) return;
				View.Size = new Size(View.Size.Width, this.Location.Y + location.Y - downPoint.Y);
				View.Invalidate();
			}
		}
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);
			Cursor = Cursors.SizeNS;
		}
	}
}
