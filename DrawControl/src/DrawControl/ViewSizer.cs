/*
 * Turns a small black control into a drag handle that resizes a GLView. A press records the press
 * point, each mouse move goes to the subclass's OnHandleMove, and a release stops the resizing.
 * RightViewSizer changes only the width, keeps the height, and refuses widths under 100.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DrawControl
{
	// 概要の表示サイズ変更ハンドル
	internal abstract class ViewSizer : Control
	{
		protected bool		mouseDownFlag;
		protected Point	downPoint;
		private GLView	view;

		internal abstract void	OnHandleMove( Point location );

		internal ViewSizer( GLView view )
		{
			this.view = view;
			this.BackColor = Color.Black;
		}

		protected override void OnMouseDown( MouseEventArgs e )
		{
			base.OnMouseDown( e );
			mouseDownFlag = true;
			// The press point is shifted by the view's location, so OnHandleMove can compare it
			// with the handle's own Location.
			downPoint = new Point( e.X + view.Location.X, e.Y + view.Location.Y );
		}

		protected override void OnMouseUp( MouseEventArgs e )
		{
			base.OnMouseUp( e );
			mouseDownFlag = false;
		}
		
		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			OnHandleMove( new Point( e.X, e.Y ) );
		}
		
		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );
			this.Cursor = Cursors.Default;
		}
		
		internal GLView View
		{
			get { return view; }
		}
	}

	// 概要の横サイズ変更ハンドル
	internal class RightViewSizer : ViewSizer
	{
		internal RightViewSizer( GLView view )
			: base( view )
		{
		}

		internal override void	OnHandleMove( Point location )
		{
			if( mouseDownFlag )
			{
				// New width is handle X plus mouse X minus press X: 300 + 5 - 10 gives 295.
				// Anything under 100 returns early, leaving the width unchanged.
				if( Location.X + location.X - downPoint.X < 100 )	return;
				View.Size = new Size( Location.X + location.X - downPoint.X, View.Size.Height );
				View.Invalidate();
			}
		}

		protected override void	OnMouseEnter( EventArgs e )
		{
			base.OnMouseEnter( e );
			this.Cursor = Cursors.SizeWE;
		}
	}
}
