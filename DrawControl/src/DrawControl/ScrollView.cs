/*
 * Hosts a GLView in a panel with its own scrollbars and three small drag handles for resizing the
 * page. Scrollbar values move the view to negative offsets, so scrolling shifts the child control
 * instead of using AutoScroll. When the panel resizes, the scrollbars are laid out and shown only
 * if the view is larger than the panel. When the view resizes, the handles follow its right and
 * bottom edges. The view's object-change events are re-raised as ObjectClick with this panel as
 * sender.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Draw.Core;

namespace DrawControl
{
	/// <summary>
	/// 문서 뷰를 스크롤 및 크기 조절 할 수 있도록 감싸는 Control 입니다.
	/// </summary>
	public sealed class ScrollView : UserControl
	{
		#region Design Field
		private GLView view;
		private System.Windows.Forms.HScrollBar hScrollBar;
		private System.Windows.Forms.VScrollBar vScrollBar;
		private RightViewSizer viewSizer_Right;
		private RightBottomViewSizer viewSizer_RightBottom;
		private BottomViewSizer viewSizer_Bottom;
		private System.ComponentModel.IContainer components;
		#endregion

		#region EventField
		/// <summary>
		/// Backs ObjectClick; it is invoked from the view's ObjectChanged handler rather than from
		/// mouse clicks directly.
		/// </summary>
		private ObjectHandler i;
		/// <summary>
		/// 객체를 클릭 하였을 때 발생하는 이벤트 입니다.
		/// </summary>
		[Description("객체를 클릭 하였을 때 발생하는 이벤트 입니다.")]
		public event ObjectHandler ObjectClick
		{
			add{lock(this){i += value;}}
			remove{lock(this){i -= value;}}
		}
		#endregion
		
		public ScrollView()
		{
			InitializeComponent();
			view.ObjectChanged += new ObjectHandler(view_ObjectChanged);
			view.DocumentLoad += new ReadEventHandler(view_DocumentLoad);
			view.Resize +=new EventHandler(view_Resize);
			vScrollBar.ValueChanged += new EventHandler(vScrollBar_ValueChanged);
			hScrollBar.ValueChanged += new EventHandler(hScrollBar_ValueChanged);
			// Runs the layout once for the initial size, since no Resize has fired yet.
			OnResize(EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing) if(components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region InitializeComponent
		/// <summary>
		/// Controls added first sit on top of the z-order, so the scrollbars and handles are drawn
		/// over the view, which is added last.
		/// </summary>
		private void InitializeComponent()
		{
			this.view = new DrawControl.GLView();
			this.hScrollBar = new System.Windows.Forms.HScrollBar();
			this.vScrollBar = new System.Windows.Forms.VScrollBar();
			this.viewSizer_Right = new DrawControl.RightViewSizer(this.view);
			this.viewSizer_RightBottom = new DrawControl.RightBottomViewSizer(this.view);
			this.viewSizer_Bottom = new DrawControl.BottomViewSizer(this.view);
			this.SuspendLayout();
			// 
			// view
			// 
			this.view.AllowDrop = true;
			this.view.BackColor = System.Drawing.Color.White;
			this.view.CreateObjectType = null;
			this.view.CreateObjectTypeFix = false;
			this.view.FileName = null;
			this.view.GripSize = 5;
			this.view.Location = new System.Drawing.Point(0, 0);
			this.view.Name = "view";
			this.view.ReadOnly = false;
			this.view.Size = new System.Drawing.Size(176, 112);
			this.view.TabIndex = 0;
			// 
			// hScrollBar
			// 
			this.hScrollBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.hScrollBar.Location = new System.Drawing.Point(0, 232);
			this.hScrollBar.Maximum = 109;
			this.hScrollBar.Name = "hScrollBar";
			this.hScrollBar.Size = new System.Drawing.Size(80, 17);
			this.hScrollBar.TabIndex = 1;
			this.hScrollBar.Visible = false;
			// 
			// vScrollBar
			// 
			this.vScrollBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.vScrollBar.Location = new System.Drawing.Point(384, 0);
			this.vScrollBar.Maximum = 109;
			this.vScrollBar.Name = "vScrollBar";
			this.vScrollBar.Size = new System.Drawing.Size(17, 80);
			this.vScrollBar.TabIndex = 2;
			this.vScrollBar.Visible = false;
			// 
			// viewSizer_Right
			// 
			this.viewSizer_Right.BackColor = System.Drawing.Color.Black;
			this.viewSizer_Right.Location = new System.Drawing.Point(200, 40);
			this.viewSizer_Right.Name = "viewSizer_Right";
			this.viewSizer_Right.Size = new System.Drawing.Size(4, 4);
			this.viewSizer_Right.TabIndex = 3;
			this.viewSizer_Right.Text = "viewSizer1";
			// 
			// viewSizer_RightBottom
			// 
			this.viewSizer_RightBottom.BackColor = System.Drawing.Color.Black;
			this.viewSizer_RightBottom.Location = new System.Drawing.Point(200, 88);
			this.viewSizer_RightBottom.Name = "viewSizer_RightBottom";
			this.viewSizer_RightBottom.Size = new System.Drawing.Size(4, 4);
			this.viewSizer_RightBottom.TabIndex = 4;
			this.viewSizer_RightBottom.Text = "viewSizer2";
			// 
			// viewSizer_Bottom
			// 
			this.viewSizer_Bottom.BackColor = System.Drawing.Color.Black;
			this.viewSizer_Bottom.Location = new System.Drawing.Point(40, 120);
			this.viewSizer_Bottom.Name = "viewSizer_Bottom";
			this.viewSizer_Bottom.Size = new System.Drawing.Size(4, 4);
			this.viewSizer_Bottom.TabIndex = 5;
			this.viewSizer_Bottom.Text = "viewSizer3";
			// 
			// ScrollView
			// 
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.Controls.Add(this.vScrollBar);
			this.Controls.Add(this.hScrollBar);
			this.Controls.Add(this.viewSizer_Bottom);
			this.Controls.Add(this.viewSizer_RightBottom);
			this.Controls.Add(this.viewSizer_Right);
			this.Controls.Add(this.view);
			this.Name = "ScrollView";
			this.Size = new System.Drawing.Size(400, 248);
			this.ResumeLayout(false);

		}
		#endregion

		#region Method
		// 스크롤바들을 적절한 위치에 배치 시킵니다.
		private void PositionControls()
		{
			Size controlsMetrics = this.ClientSize;

			hScrollBar.Left = 0;
			hScrollBar.Top	= controlsMetrics.Height - hScrollBar.Height;
			hScrollBar.Width = controlsMetrics.Width -  vScrollBar.Width;

			vScrollBar.Left = controlsMetrics.Width - vScrollBar.Width;
			vScrollBar.Top = 0;
			vScrollBar.Height = controlsMetrics.Height - hScrollBar.Height;

			// Maximum is the view size and LargeChange the visible area, so the highest reachable
			// value is Maximum minus LargeChange plus one; a view 640 wide in 400 visible pixels
			// gives values 0 to 241 and a SmallChange of 40.
			hScrollBar.Minimum		= 0;
			hScrollBar.Maximum		= view.Width;
			hScrollBar.LargeChange	= this.ScrollingImageRectangle.Width;
			hScrollBar.SmallChange	= this.ScrollingImageRectangle.Width / 10;

			vScrollBar.Minimum		= 0;
			vScrollBar.Maximum		= view.Height;
			vScrollBar.LargeChange	= this.ScrollingImageRectangle.Height;
			vScrollBar.SmallChange	= this.ScrollingImageRectangle.Height / 10;
		}

		// 이미지가 보이는 곳 정보를 가져 옵니다.
		private Rectangle ScrollingImageRectangle
		{
			// The visible area ends at the vertical bar's left and the horizontal bar's top,
			// clamped at zero when the panel is smaller than the bars.
			get
			{return new Rectangle(0, 0, (vScrollBar.Left < 0) ? 0 : vScrollBar.Left, (hScrollBar.Top < 0) ? 0 : hScrollBar.Top);}
		}

		// 화면이 이미지보다 작을 경우에만 스크롤바를 활성화 시킵니다.
		private void ScrollBarVisible()
		{
			// With AutoScroll on, the custom bars stay hidden as the AutoScroll setter left them.
			if(this.AutoScroll) return;
			if(this.ClientSize.Width < view.ClientSize.Width)
				hScrollBar.Visible = true;
			else
				hScrollBar.Visible = false;

			if(this.ClientSize.Height < view.ClientSize.Height)
				vScrollBar.Visible = true;
			else
				vScrollBar.Visible = false;
		}

		// 화면 크기가 변경 될 때 스크롤바를 재배치하고 표시 여부를 갱신합니다.
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			PositionControls();
			ScrollBarVisible();
		}
		#endregion

		#region EventHandler
		private void view_MouseWheel(object sender, MouseEventArgs e)
		{
			if(vScrollBar.Visible == false) return;
			// Wheel up steps back by SmallChange and clamps at 0; wheel down steps forward and
			// clamps at view height minus panel height plus bar height, so 480 - 248 + 17 gives
			// 249.
			if(e.Delta > 0)
			{
				if(vScrollBar.Value > vScrollBar.SmallChange) vScrollBar.Value = vScrollBar.Value - vScrollBar.SmallChange;
				else vScrollBar.Value = 0;
			}
			else
			{
				if(vScrollBar.Value < view.Height - this.Height + hScrollBar.Height - vScrollBar.SmallChange) vScrollBar.Value = vScrollBar.Value + vScrollBar.SmallChange;
				else vScrollBar.Value = view.Height - this.Height + hScrollBar.Height;
			}
		}

		private void view_DocumentLoad(object sender,ReadEventArgs e)
		{
			// Setting the values fires ValueChanged, which moves the view back to the top-left
			// before the bars are shown or hidden and laid out again.
			vScrollBar.Value = 0;
			hScrollBar.Value = 0;
			ScrollBarVisible();
			PositionControls();
		}
		private void view_ObjectChanged(object sender, ObjectEventArgs e)
		{
			if(i != null) i(this, e);
		}
		#endregion

		private void hScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// A value of 120 places the view at X = -120, so the view's column 120 appears at the
			// panel's left edge.
			view.Location = new Point(-hScrollBar.Value,view.Location.Y);
		}

		private void vScrollBar_ValueChanged(object sender, EventArgs e)
		{
			view.Location = new Point(view.Location.X,-vScrollBar.Value);
		}

		private void view_Resize(object sender, System.EventArgs e)
		{
			// Each handle sits 2 pixels inside the right or bottom edge and centred along it; a
			// 640x480 view at the origin with 4x4 handles gives (638, 238), (318, 478) and a
			// corner at (638, 478).
			viewSizer_Right.Location = new Point(view.Location.X + view.Width - 2,(view.Location.Y + view.Height)/2 - viewSizer_Right.Size.Height/2);
			viewSizer_Bottom.Location = new Point((view.Location.X + view.Width)/2 - viewSizer_Right.Size.Width/2 ,view.Location.Y + view.Height - 2);
			viewSizer_RightBottom.Location = new Point(viewSizer_Right.Location.X, viewSizer_Bottom.Location.Y);
		}

		#region Property
		[Browsable(false)]
		internal GLView View
		{
			get{return view;}
			set{view=value;}
		}
		[Category("기타"),
		Description("뷰의 사이즈를 가져 오거나 설정 합니다.")]
		public System.Drawing.Size ViewSize
		{
			get{return view.Size;}
			set{view.Size = value;}
		}
		[Description("컨테이너에서 표시되는 경계 외부에 있는 컨트롤까지 스크롤할 수 있는지 여부를 나타내는 값을 가져오거나 설정합니다.")]
		public new bool AutoScroll
		{
			get{return base.AutoScroll;}
			set
			{
				base.AutoScroll = value;
				if(value)
				{
					// Turning AutoScroll off does not show the bars again; ScrollBarVisible does
					// that on the next resize or document load.
					this.hScrollBar.Visible = false;
					this.vScrollBar.Visible = false;
				} 
			}
		}
		public bool ReadOnly
		{
			get{return view.ReadOnly;}
			set
			{
				view.ReadOnly = value;
				// A read-only view also loses its three resize handles; they come back when
				// ReadOnly is set to false.
				viewSizer_Right.Visible = !value;
				viewSizer_Bottom.Visible = !value;
				viewSizer_RightBottom.Visible = !value;
			}
		}
		public new Color BackColor
		{
			get{return base.BackColor;}
			set
			{
				base.BackColor = value;
				// The view takes the same colour, including the ControlLight assigned at the end
				// of InitializeComponent, which comes after the view's own White.
				view.BackColor = value;
			}
		}
		public string FileName
		{
			get{return view.FileName;}
			set{view.FileName = value;}
		}
		#endregion
	}
}
