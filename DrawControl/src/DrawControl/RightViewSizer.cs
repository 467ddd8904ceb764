/*
 * Right-edge drag handle: each move while held adds the horizontal offset from the press point to
 * the view's current width, so width 400, pressed at 1 and moved to 6 gives 405; widths under 100
 * are skipped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrawControl
{
	/// <summary>
	/// 폼의 사이즈를 조절하는 Control 입니다.
	/// </summary>
	internal class RightViewSizer : ViewSizer
	{
		internal RightViewSizer(GLView view):base(view){}

		internal override void OnHandleMove(Point location)
		{
			if(mouseDownFlag)
			{
				if(View.Size.Width + location.X - downPoint.X < 100) return;
				View.Size = new Size(View.Size.Width + location.X - downPoint.X,View.Size.Height);
				View.Invalidate();
			}
		}
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);
			Cursor = Cursors.SizeWE;
		}
	}
}
