/*
 * Corner drag handle that computes width and height from the handle's own position plus the drag
 * offset; if either result would fall under 100, the whole move is ignored and neither axis
 * changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrawControl
{
	/// <summary>
	/// 폼의 사이즈를 조절하는 Control 입니다.
	/// </summary>
	internal class RightBottomViewSizer : ViewSizer
	{
		internal RightBottomViewSizer(GLView view):base(view){}

		internal override void OnHandleMove(Point location)
		{
			if(mouseDownFlag)
			{
				if(this.Location.X + location.X - downPoint.X < 100) return;
				if(this.Location.Y + location.Y - downPoint.Y < 100) return;
				View.Size = new Size(this.Location.X + location.X - downPoint.X,
					this.Location.Y + location.Y - downPoint.Y);
				View.Invalidate();
			}
		}
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);
			Cursor = Cursors.SizeNWSE;
		}
	}
}
