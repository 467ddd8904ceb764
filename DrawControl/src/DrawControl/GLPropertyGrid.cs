/*
 * Pairs a scrollable drawing view with a property grid docked to its right, so objects selected in
 * the view can be edited in the grid. The constructor subscribes to the inner GLView's events:
 * selection, state, creation and mouse-up events push objects into the grid, and grid edits
 * trigger a redraw. Document loads and state changes are re-raised to outside subscribers, with
 * ReadEventArgs carrying the loaded path and document size. Most properties and methods forward to
 * the ScrollView or its GLView.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using Draw.Core;

namespace DrawControl
{
	/// <summary>
	/// GLPropertyGrid에서 Load 이벤트시 생성되는 EventArgs 입니다.
	/// </summary>
	public class ReadEventArgs : EventArgs
	{
		private readonly string path;
		private readonly Size size = Size.Empty;
		public ReadEventArgs(string path,Size size)
		{
			this.path = path;
			this.size = size;
		}

		/// <summary>
		/// 데이터를 읽은 Path를 가져 옵니다.
		/// </summary>
		public string Path
		{
			get{return path;}
		}

		/// <summary>
		/// 데이터를 읽은 Document의 Size를 가져 옵니다.
		/// </summary>
		public Size Size
		{
			get{return size;}
		}
	}

	/// <summary>
	/// 문서 로드 이벤트 핸들러 대리자 입니다.
	/// </summary>
	/// <param name="sender">객체</param>
	/// <param name="e">이벤트 정보</param>
	public delegate void ReadEventHandler(object sender, ReadEventArgs e);

	public class GLPropertyGrid : UserControl
	{
		#region Design Field
		private PropertyGrid propertyGrid;
		private Splitter splitter;
		private ScrollView scrollView;
		private System.ComponentModel.Container components;
		#endregion

		#region EventField
		/// <summary>
		/// Delegate fields backing DocumentLoad and ViewStateChanged; their accessors lock on this
		/// instance while combining or removing handlers.
		/// </summary>
		private ReadEventHandler f;
		private StateHandler h;
		/// <summary>
		/// 새로운 문서가 로드된 후에 발생합니다.
		/// </summary>
		[Description("새로운 문서가 로드 된 후에 발생 합니다.")]
		public event ReadEventHandler DocumentLoad
		{
			add{lock(this){f += value;}}
			remove{lock(this){f -= value;}}
		}
		/// <summary>
		/// 뷰의 상태가 변경된 후에 발생합니다.
		/// </summary>
		[Description("뷰의 상태가 변경 된 후에 발생 합니다.")]
		public event StateHandler ViewStateChanged
		{
			add{lock(this){h += value;}}
			remove{lock(this){h -= value;}}
		}
		#endregion

		public GLPropertyGrid()
		{
			InitializeComponent();
			//scrollView 이벤트에 이벤트에 할당
			scrollView.View.ObjectChanged += new ObjectHandler(glView_ObjectChanged);
			scrollView.View.StateChanged += new StateHandler(glView_StateChanged);
			scrollView.View.DocumentLoad += new ReadEventHandler(glView_DocumentLoad);
			scrollView.View.CreatedObject += new System.EventHandler(glView_CreatedObject);
			scrollView.View.MouseUp += new System.Windows.Forms.MouseEventHandler(glView_MouseUp);
			//scrollView 초기값 640x480
			scrollView.View.Size = new Size(640,480);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing) if(components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region InitializeComponent
		/// <summary>
		/// Docking is applied from the last added control backwards, so the property grid claims
		/// the right edge first, the splitter sits beside it and the scroll view fills what
		/// remains.
		/// </summary>
		private void InitializeComponent()
		{
			this.propertyGrid = new System.Windows.Forms.PropertyGrid();
			this.splitter = new System.Windows.Forms.Splitter();
			this.scrollView = new DrawControl.ScrollView();
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.Dock = System.Windows.Forms.DockStyle.Right;
			this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
			this.propertyGrid.Location = new System.Drawing.Point(512, 0);
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.Size = new System.Drawing.Size(176, 472);
			this.propertyGrid.TabIndex = 0;
			this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
			// 
			// splitter
			// 
			this.splitter.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter.Location = new System.Drawing.Point(509, 0);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(3, 472);
			this.splitter.TabIndex = 1;
			this.splitter.TabStop = false;
			// 
			// scrollView
			// 
			this.scrollView.BackColor = System.Drawing.SystemColors.ControlLight;
			this.scrollView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollView.FileName = null;
			this.scrollView.Location = new System.Drawing.Point(0, 0);
			this.scrollView.Name = "scrollView";
			this.scrollView.ReadOnly = false;
			this.scrollView.Size = new System.Drawing.Size(509, 472);
			this.scrollView.TabIndex = 2;
			// 
			// GLPropertyGrid
			// 
			this.AllowDrop = true;
			this.Controls.Add(this.scrollView);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.propertyGrid);
			this.Name = "GLPropertyGrid";
			this.Size = new System.Drawing.Size(688, 472);
			this.ResumeLayout(false);

		}
		#endregion

		#region EventHandler
		private void glView_ObjectChanged(object sender, ObjectEventArgs e)
		{
			propertyGrid.SelectedObjects = e.DrawObjects;
		}
		private void glView_StateChanged(object sender, StateEventArgs e)
		{
			// The grid is updated only for a selection change that leaves at least one item
			// selected; with nothing selected it keeps the previous objects, but the event is
			// forwarded in either case.
			if(e.Type == StateType.Select && scrollView.View.Items.SelectItems.Count > 0) propertyGrid.SelectedObjects = scrollView.View.Items.SelectItems.ToArray();
			OnViewStateChanged(sender, e);
		}
		private void glView_DocumentLoad(object sender, ReadEventArgs e)
		{
			// Re-raised with this control as sender, so subscribers see the grid rather than the
			// inner view.
			if(f != null) f(this,e);
		}
		private void glView_CreatedObject(object sender, EventArgs e)
		{
			propertyGrid.SelectedObjects = scrollView.View.Items.SelectItems.ToArray();
		}

		private void propertyGrid_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			scrollView.Refresh();
		}

		private void glView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Reassigning the same selection makes the grid reload the objects, so values changed
			// by dragging in the view show up once the mouse is released.
			propertyGrid.SelectedObjects = propertyGrid.SelectedObjects;
		}
		#endregion

		#region EventInvoke
		private void OnViewStateChanged(object sender, StateEventArgs e)
		{
			if(h != null) h(sender,e);
		}
		#endregion

		#region Property
		public bool ReadOnly
		{
			get{return scrollView.ReadOnly;}
			set{scrollView.ReadOnly = value;}
		}
		internal GLView GLView
		{
			get{return scrollView.View;}
		}
		public Type CreateObjectType
		{
			get{return scrollView.View.CreateObjectType;}
			set{scrollView.View.CreateObjectType = value;}
		}
		public bool CreateObjectTypeFix
		{
			get{return scrollView.View.CreateObjectTypeFix;}
			set{scrollView.View.CreateObjectTypeFix = value;}
		}
		public Size GripSize
		{
			// Only the width is used, so Size(7, 3) gives a grip size of 7; there is no getter.
			set{this.GLView.GripSize = value.Width;}
		}
		/// <summary>
		/// Refers to the property grid panel's own size, not a drawing grid; changing it shifts
		/// where the splitter and scroll view begin.
		/// </summary>
		public Size GridSize
		{
			get{return propertyGrid.Size;}
			set{propertyGrid.Size = value;}
		}
		public Color ViewBackColor
		{
			set{this.GLView.BackColor = value;}
		}
		#endregion

		#region Method
		public void NewDocument(string docName, Size docSize)
		{
			scrollView.View.NewDocument(docName,docSize);
		}
		public void Write(string filePath)
		{
			scrollView.View.Write(filePath);
		}
		public void Read(string filePath)
		{
			scrollView.View.Read(filePath);
		}
		public void SaveImage(string fileName, ImageFormat format)
		{
			scrollView.View.SaveImage(fileName,format);
		}
		#endregion
	}
}
