/*
 * Implements a WinForms drawing surface that holds a collection of drawable objects, paints them
 * over a grid into an off-screen bitmap, and turns mouse and keyboard input into selecting,
 * creating, moving, resizing, connecting and rubber-band selection. Mouse handling is a small
 * state machine: OnMouseDown dispatches by button, LButtonDown picks or switches the mode field,
 * OnMouseMove acts on the current mode, and OnMouseUp writes moves into the undo storage.
 * Creation, removal and connection go through CommandMgr, and creations and moves are pushed onto
 * storage so Undo and Redo can step back and forward. Documents are loaded through DrawReader,
 * which replaces the whole collection, and saved through DrawWriter or as an image.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using Draw.Core;
using Draw;
using DrawCommand;
using DrawIO;

namespace DrawControl
{  
	/// <summary>
	/// 뷰에 해당하는 클래스 입니다.
	/// </summary>
	internal class GLView : Control 
	{
		/// <summary>
		/// The document's objects; its SelectItems list holds the current selection, and the
		/// handlers keep the two in step by clearing SelectItems whenever UnSelectAll is called.
		/// Read replaces this reference, so anyone holding an earlier Items value no longer sees
		/// the shown document.
		/// </summary>
		DrawObjectCollection items = new DrawObjectCollection();
		/// <summary>
		/// Undo/redo history: creations and moves are pushed here, Back supplies the entry to undo
		/// and Front the entry to redo; Undo and Redo stop when either returns null.
		/// </summary>
		BackList storage = new BackList();
		/// <summary>
		/// Rubber-band rectangle used both for area selection (NetSelection) and as the handle for
		/// dragging the selected group (NetMove); InitRect clears it when those modes end.
		/// </summary>
		NetRectangle netRect = new NetRectangle();

		/// <summary>
		/// Type built on the next click in Create mode, or on every empty-space click while
		/// createFix is set; written only through CreateObjectType, which ignores null.
		/// </summary>
		Type createObjectType = null;
		/// <summary>
		/// When true, a left click on empty space in Normal mode creates an object of
		/// createObjectType instead of starting a rubber-band selection.
		/// </summary>
		bool createFix = false;
		/// <summary>
		/// Snap step in pixels: coordinates are rounded down to a multiple of it, e.g. x = 23 with
		/// step 5 gives 23 - 23 % 5 = 20. It is a modulo divisor and the grid cell size, so it must
		/// stay positive.
		/// </summary>
		int gridSize = 5;

		MouseButtons tmpMouseButtons = MouseButtons.Left;

		IMenuManager defaultMenuManager = null;
		/// <summary>
		/// Context menu for objects and multi-selections; it starts with three entries and gains or
		/// loses a rotate entry depending on whether the right-clicked object is a DrawImage.
		/// </summary>
		IMenuManager objectMenuManager  = null;

		/// <summary>
		/// Current interaction state (see the mode enum), written by the mouse handlers, the
		/// connect menu entry, CreateObjectType and Read.
		/// </summary>
		mode mouseDownMode = mode.Normal;

		[Description("선택 객체가 변경 되었을 때 발생합니다.")]
		public event ObjectHandler ObjectChanged;

		[Description("뷰의 상태가 변경 되었을 때 발생합니다.")]
		public event StateHandler StateChanged;

		[Description("새로운 문서가 로드 된 후에 발생하는 이벤트 입니다.")]
		public event ReadEventHandler DocumentLoad;

		/// <summary>
		/// Off-screen buffer the size of the control; Draw paints into it through innerGraphics and
		/// OnPaint copies it to the screen. Replaced through InnerImage on every resize.
		/// </summary>
		Bitmap innerImage = null;
		Graphics innerGraphics = null;
		/// <summary>
		/// The last non-null BackgroundImage, drawn at the origin before the buffer is copied.
		/// </summary>
		Image backImage = null;
		/// <summary>
		/// Start locations of the selected objects captured at mouse-down, in SelectItems order, so
		/// OnMouseUp can pair each object's start and end position in a MoveData entry.
		/// </summary>
		ArrayList movePointList = new ArrayList();
		/// <summary>
		/// Source of a pending connection, taken from the first selected object by the connect menu
		/// entry and used on the next left click in Connect mode.
		/// </summary>
		DrawObject parentObject = null;

		bool readOnly = false;

		string fileName = null;

		public string FileName
		{
			get { return fileName; }
			// A non-null path loads that file at once through Read; null leaves the current
			// document and file name untouched.
			set
			{
				if(value == null)
					return;

				fileName = value;
				Read(fileName);
			}
		}

		public bool ReadOnly
		{
			get { return readOnly; }
			// Also pushed to the collection; in read-only mode the grid is hidden, drawing is
			// antialiased, no context menu opens for single objects or empty space, and mouse
			// moves only update the cursor.
			set
			{
				readOnly = value;
				items.ReadOnly = value;
			}
		}

		public int GripSize
		{
			get { return gridSize; }
			set { gridSize = value; }
		}

		/// <summary>
		/// Builds both context menus and turns on double-buffered user painting. The StateChanged
		/// raised here reaches no event handler, since none can be attached before the constructor
		/// returns; only an override of OnStateChanged sees it.
		/// </summary>
		public GLView()
		{
			SetStyle(ControlStyles.UserMouse, true);
            
			defaultMenuManager = new MenuManager(this);
			defaultMenuManager.MenuClick += new MenuHandler(defaultMenuManager_MenuClick);
            
			objectMenuManager = new MenuManager(this);
			// Cleared first so the object menu holds exactly the entries added below, whatever
			// MenuManager starts with.
			objectMenuManager.Clear();
			objectMenuManager.MenuClick += new MenuHandler(objectMenuManager_MenuClick);
			objectMenuManager.Add("연결");
			objectMenuManager.Add("삭제");
			objectMenuManager.Add("변경");

			OnStateChanged(new StateEventArgs("뷰 생성 완료.", StateType.PROGRESS, 100));

			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose (disposing);
			if(innerImage != null)
				innerImage.Dispose();
			if(innerGraphics != null)
				innerGraphics.Dispose();
		}

		/// <summary>
		/// The whole off-screen image is rebuilt on every paint, not just the invalidated region,
		/// and copied to the screen in one call.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			if(backImage !=  null)
				e.Graphics.DrawImage(backImage, 0, 0);

			Draw();
			e.Graphics.DrawImage(innerImage, 0, 0); 
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			tmpMouseButtons = e.Button;

			// Only left, right and middle presses are routed; other buttons are just stored.
			switch(e.Button)
			{
				case MouseButtons.Left:
					LButtonDown(e);
					break;
				case MouseButtons.Right:
					RButtonDown(e);
					break;
				case MouseButtons.Middle:
					MButtonDown(e);
					break;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			Point gridPoint = new Point(e.X - e.X % gridSize, e.Y - e.Y % gridSize);

			if(readOnly)
			{
				DrawObject ob = items.Contains(e.X, e.Y);
				if(ob != null)
				{
					if(readOnly)
					{
						if(ob is DrawPoint || ob is DrawLine || ob is DrawString)
						{
							this.Cursor = Cursors.Default;
							return;
						}
					}

					if(ob.Enabled)
						this.Cursor = Cursors.Hand;
				}
				else
					this.Cursor = Cursors.Default;

				return;
			}

			MouseEventArgs mouseGridEventArgs
				= new MouseEventArgs(e.Button, e.Clicks, gridPoint.X, gridPoint.Y, e.Delta);

			switch(mouseDownMode)
			{
				// Hover handling: over a sizer handle the mode switches to SizeChange so a left
				// press starts resizing; over an object its name is reported; over empty space the
				// snapped coordinates are reported.
				case mode.Normal:
					DrawObject tmpObj = items.Contains(e.X, e.Y);
					bool containsSizer = items.ContainsSizer(new Point(e.X, e.Y));
					if(containsSizer)
					{
						Cursor = Cursors.SizeAll;
						mouseDownMode = mode.SizeChange;
						break;
					}
					else
						Cursor = Cursors.Hand;

					if(tmpObj != null)
					{
						OnStateChanged(new StateEventArgs(tmpObj.Name, StateType.PROGRESS, string.Empty));
						break;
					}

					if(mouseDownMode != mode.Create)
					{
						OnStateChanged(new StateEventArgs(
							string.Format("X좌표: {0} Y좌표: {1}", gridPoint.X, gridPoint.Y),
							StateType.PROGRESS,
							string.Empty));

						// isMButton, flipped by each middle click, chooses between the two idle
						// cursors.
						if(isMButton == false)
							this.Cursor = Cursors.Arrow;
						else
							this.Cursor = Cursors.NoMoveVert;
						break;
					}

					break;

				// SizeChange lasts only until the next move event; a left press before then turns
				// it into SizeChanging, otherwise the view returns to Normal and re-tests the
				// sizer on the following move.
				case mode.SizeChange:
					mouseDownMode = mode.Normal;
					break;
				// Every selected object receives the snapped point until mouse-up returns the view
				// to Normal through the default branch there.
				case mode.SizeChanging:
					foreach(DrawObject ob in items.SelectItems)
						ob.OnSizeChange(gridPoint);

					if(items.SelectCount > 0)
						this.Invalidate();

					break;

				// Forwards the snapped position to every selected object; repaints only when
				// something is selected.
				case mode.Move:

					foreach(DrawObject ob in items.SelectItems)
						ob.OnMouseMove(mouseGridEventArgs);

					if(items.SelectCount > 0)
						this.Invalidate();

					break;
				
				case mode.NetMove:

					// The rubber-band frame is dragged with the group so it keeps surrounding the
					// selection.
					if(items.SelectCount > 0)
						netRect.OnMouseMove(mouseGridEventArgs);

					foreach(DrawObject ob in items.SelectItems)
						ob.OnMouseMove(mouseGridEventArgs);

					if(items.SelectCount > 0)
						this.Invalidate();
					break;
				case mode.NetSelection:
					// Stretches the rectangle from its DownPoint to the snapped cursor position.
					netRect.NetSelectionMove(new Point(mouseGridEventArgs.X, mouseGridEventArgs.Y));
					this.Invalidate();
					break;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);

			Point gridPoint = new Point(e.X - e.X % gridSize, e.Y - e.Y % gridSize);
			MouseEventArgs mouseGridEventArgs
				= new MouseEventArgs(e.Button, e.Clicks, gridPoint.X, gridPoint.Y, e.Delta);

			if(isMButton == false)
				this.Cursor = Cursors.Arrow;
			else
				this.Cursor = Cursors.NoMoveVert;

			switch(mouseDownMode)
			{
				case mode.NetSelection:
					// A zero-size rectangle means a click without a drag, so the view returns to
					// Normal; otherwise the covered objects are selected and the rectangle stays
					// as a handle for dragging the group (NetMove).
					if(netRect.ClientRect.Size.Equals(System.Drawing.Size.Empty) == false)
					{
						items.SelectRectangle(netRect.ClientRect);
						OnStateChanged(new StateEventArgs("선택 객체 수 ", 
							StateType.STATUS, items.SelectCount));
						mouseDownMode = mode.NetMove;
					}
					else
						mouseDownMode = mode.Normal;
					break;

				case mode.NetMove:
					// Pairs each selected object with the start location captured at mouse-down by
					// position in the list and pushes one MOVE entry per object; this needs
					// movePointList to have at least as many entries as SelectItems. The mode
					// stays NetMove so the group can be dragged again.
					netRect.OnMouseUp(mouseGridEventArgs);

					for(int i = 0; i < items.SelectItems.Count; i++)
					{
						DrawObject tmpOb = items.SelectItems[i];
						storage.Push(BackMode.MOVE, new MoveData(tmpOb.Index, (Point)movePointList[i], tmpOb.Location));
					}
					break;

				case mode.Move:
					// Only the first selected object is recorded, matching the single start
					// location LButtonDown stores for a single-object drag.
					if(items.SelectItems.Count > 0)
					{
						DrawObject tmpOb = items.SelectItems[0];
						storage.Push(BackMode.MOVE, new MoveData(tmpOb.Index, (Point)movePointList[0], tmpOb.Location));
					}
					netRect.InitRect();
					mouseDownMode = mode.Normal;
					break;
				default:
					netRect.InitRect();
					mouseDownMode = mode.Normal;
					break;
			}

			// Runs in every mode, after the history entries above have read each object's end
			// Location.
			foreach(DrawObject ob in items.SelectItems)
				ob.OnMouseUp(mouseGridEventArgs);

			Invalidate();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			// The collection's size follows the control even when a dimension is zero, but the
			// buffer is only recreated for a positive size because a Bitmap cannot be zero-sized.
			items.Size = this.Size;
			if(Width <= 0 || Height <= 0)
				return;
			if(innerImage != null)
				innerImage.Dispose();
			InnerImage = new Bitmap(Width, Height);
		}

		/// <summary>
		/// Arrow keys are claimed as input keys only while something is selected, so they reach
		/// OnKeyDown instead of moving focus. The nudge itself happens here: each call moves every
		/// selected object one pixel in the arrow's direction.
		/// </summary>
		protected override bool IsInputKey(Keys keyData)
		{
			bool isArrowKey = false;
			foreach(DrawObject ob in items.SelectItems)
			{
				switch(keyData)
				{
					case Keys.Left:
						IsInputKeyRootine(new Point(-1, 0), ob);
						isArrowKey = true;
						break;
					case Keys.Up:
						IsInputKeyRootine(new Point(0, -1), ob);
						isArrowKey = true;
						break;
					case Keys.Right:
						IsInputKeyRootine(new Point(1, 0), ob);
						isArrowKey = true;
						break;
					case Keys.Down:
						IsInputKeyRootine(new Point(0, 1), ob);
						isArrowKey = true;
						break;
				}
			}
            
			if(isArrowKey)
				return true;

			return base.IsInputKey (keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);

			switch(e.KeyCode)
			{
				case Keys.Escape:
					netRect.ClientRect = Rectangle.Empty;
					items.UnSelectAll();
					items.SelectItems.Clear();
					
					break;
				case Keys.Delete:
					Remove();
					break;
				case Keys.F3:
					Connect();
					break;
				case Keys.F4:
					Rotate();
					break;
				case Keys.F5:
					AlignRotate();
					break;
				case Keys.Z:
					// Modifiers must equal Control exactly, so Ctrl+Shift+Z does not undo; the
					// same holds for the other Ctrl shortcuts below.
					if(e.Modifiers == Keys.Control)
						Undo();
					break;
				case Keys.Y:
					if(e.Modifiers == Keys.Control)
						Redo();
					break;
				case Keys.C:
					if(e.Modifiers == Keys.Control)
						Copy();
					break;
				case Keys.V:
					if(e.Modifiers == Keys.Control)
						Paste();
					break;
				case Keys.A:
					if(e.Modifiers == Keys.Control)
					{
						// Sets both each object's flag and the SelectItems list, the pairing the
						// rest of the view relies on.
						items.SelectAll();
						items.SelectItems.AddCollection(items);
						OnStateChanged(new StateEventArgs("전체 선택", StateType.STATUS, string.Empty));
					}
					break;
				// Numeric-keypad plus and minus are passed straight to the selection list.
				case Keys.Add:
					items.SelectItems.Plus();
					break;
				case Keys.Subtract:
					items.SelectItems.Minus();
					break;
			}
			if(e.KeyCode == Keys.Left
				|| e.KeyCode == Keys.Right
				|| e.KeyCode == Keys.Up
				|| e.KeyCode == Keys.Down)
			{
				// Marks arrow keys handled; the movement already happened in IsInputKey.
				e.Handled = true;
			}
			Invalidate();
		}
		/// <summary>
		/// Offset clones from the last Copy, held until the next Paste consumes them.
		/// </summary>
		DrawObjectCollection copyCollection;
		private void Draw()
		{
			Draw(innerGraphics);
		}

		/// <summary>
		/// Paints background colour, grid (edit mode only) and content; g is null until the first
		/// positive resize creates the buffer, and then nothing is drawn.
		/// </summary>
		private void Draw(Graphics g)
		{
			if(g == null) return;
			SolidBrush brush = new SolidBrush(BackColor);
			g.FillRectangle(brush, ClientRectangle);
			brush.Dispose();

			if(readOnly == false)
				ControlPaint.DrawGrid(g, ClientRectangle, new Size(gridSize, gridSize), Color.Gray);
			
			InternalDraw(g);
		}

		/// <summary>
		/// Content only, without background or grid, so SaveImage can reuse it over white.
		/// </summary>
		private void InternalDraw(Graphics g)
		{
			if(readOnly)
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			items.Draw(g);
			// Drawn after the objects so the rubber band appears on top.
			netRect.Draw(g);
		}

		//좌버튼 다운 이벤트
		private void LButtonDown(MouseEventArgs e)
		{
			Point gridPoint = new Point(e.X - e.X % gridSize, e.Y - e.Y % gridSize);
			MouseEventArgs mouseGridEventArgs
				= new MouseEventArgs(e.Button, e.Clicks, gridPoint.X, gridPoint.Y, e.Delta);

			DrawObject tmpObj;
			switch(mouseDownMode)
			{
				case mode.Normal:

					tmpObj = items.Contains(e.X, e.Y);
					if(tmpObj != null)
					{
						// Without Ctrl the click replaces the selection; with Ctrl it toggles the
						// clicked object in or out.
						if((Control.ModifierKeys & Keys.Control) != Keys.Control)
						{
							items.UnSelectAll();
							items.SelectItems.Clear();
						}

						if(items.SelectItems.Contains(tmpObj) == false)
						{
							// Removing and re-adding through SubMouseDown puts the object at the
							// end of the collection instead of adding it twice.
							items.Remove(tmpObj);
							tmpObj.OnMouseDown(mouseGridEventArgs);
							SubMouseDown(tmpObj, e);
						}
						else
						{
							items.SelectItems.Remove(tmpObj);
						}
						this.OnStateChanged(new StateEventArgs("선택 객체 수 ", StateType.STATUS, items.SelectCount));

						// Stores the first selected object's start location for the MOVE entry
						// written on mouse-up; the mode becomes Move even if the toggle left
						// nothing selected.
						movePointList.Clear();
						if(items.SelectItems.Count > 0)
							movePointList.Add(items.SelectItems[0].Location);
						mouseDownMode = mode.Move;
					}
					else
					{
						// A DownPoint left over from earlier is replaced by the raw cursor
						// position, an empty one by the snapped position.
						if(netRect.DownPoint.Equals(Point.Empty) == false)
							netRect.DownPoint = new Point(e.X, e.Y);
						else
							netRect.DownPoint = gridPoint;

						netRect.ClientRect = new Rectangle(netRect.DownPoint, netRect.ClientRect.Size);

						if(createFix)
						{
							items.UnSelectAll();
							items.SelectItems.Clear();

							if(createObjectType != null)
							{
								DrawObject newOb = CreateObject(netRect.DownPoint);
								newOb.OnMouseDown(mouseGridEventArgs);
							}
						}
						else
						{
							// Empty-space click without createFix starts a rubber-band selection
							// and drops the current selection.
							mouseDownMode = mode.NetSelection;

							items.UnSelectAll(); //네트 선택시에 선택된 객체들을 선택에서 제외 합니다.
							items.SelectItems.Clear();
						}

					}
					break;

				// A press while still in Move clears the selection and replays the press as
				// Normal, so it is handled as a fresh click.
				case mode.Move:
					items.UnSelectAll();
					items.SelectItems.Clear();
                    mouseDownMode = mode.Normal;
					LButtonDown(e);
					break;

				case mode.SizeChange:
					mouseDownMode = mode.SizeChanging;
					break;
				// Inside the rectangle a group drag starts, capturing each selected object's start
				// location in SelectItems order. Outside it the rectangle is dropped and the press
				// is replayed in Move mode, which in turn clears the selection and replays as
				// Normal.
				case mode.NetMove:
					if(netRect.ClientRect.Contains(gridPoint) == true)
					{
						Cursor = Cursors.SizeAll;
						netRect.OnMouseDown(mouseGridEventArgs);

						if(items.SelectItems.Count > 0)
							movePointList.Clear();

						foreach(DrawObject ob in items.SelectItems)
						{
							ob.OnMouseDown(mouseGridEventArgs);
							movePointList.Add(ob.Location);
						}
					}
					else
					{
						netRect.InitRect();
						mouseDownMode = mode.Move;
						LButtonDown(e);
					}
					break;
				// One-shot creation at the snapped point followed by a return to Normal; another
				// object needs CreateObjectType set again.
				case mode.Create:
					items.UnSelectAll();
					items.SelectItems.Clear();

					DrawObject newObj = CreateObject(gridPoint);

					newObj.OnMouseDown(mouseGridEventArgs);
					OnStateChanged(new StateEventArgs(newObj.Name  + " 생성 완료!", StateType.PROGRESS, string.Empty));
					mouseDownMode = mode.Normal;
					break;
				case mode.Connect:
                    // A click on an object without IConnectable cancels the connection; a click on
                    // empty space still runs ConnectCommand, with a null destination.
                    DrawObject destnationObject = items.Contains(gridPoint);
                    if( destnationObject != null && destnationObject is IConnectable == false)
                    {
                        mouseDownMode = mode.Normal;
                        return;
                    }
					CommandMgr.Excute(typeof(ConnectCommand), new object[]{parentObject, destnationObject});
					mouseDownMode = mode.Normal;
					break;
			}
			Invalidate();
		}

		/// <summary>
		/// Marks the object selected (except points, lines and strings in read-only mode), appends
		/// it to both the selection and the collection, and raises ObjectChanged unless e is null.
		/// </summary>
		private void SubMouseDown(DrawObject obj, MouseEventArgs e)
		{
			if(readOnly
				&& (obj is DrawPoint
					|| obj is DrawLine
					|| obj is DrawString))
				;
			else
				obj.Select = true;

			items.SelectItems.Add(obj);
            items.Add(obj);
			if(e == null) return;

			ObjectEventArgs ev = new ObjectEventArgs(items.SelectItems.ToArray(), e);
			OnObjectSelectChanged(ev);
		}
		
		private void RButtonDown(MouseEventArgs e)
		{
			// With more than one object selected, the object menu opens for the whole group,
			// whatever is under the cursor and even in read-only mode.
			if(items.SelectCount > 1)
			{
				objectMenuManager.Show(e.X, e.Y);
				return;
			}
			
			DrawObject obj = items.Contains(e.X, e.Y);
			if(obj != null)
			{
				Point gridPoint = new Point(e.X - e.X % gridSize, e.Y - e.Y % gridSize);
				MouseEventArgs mouseGridEventArgs
					= new MouseEventArgs(e.Button, e.Clicks, gridPoint.X, gridPoint.Y, e.Delta);

				if((Control.ModifierKeys & Keys.Control) != Keys.Control)
				{
					items.UnSelectAll();
					items.SelectItems.Clear();
				}
				if(items.SelectItems.Contains(obj) == false)
				{
					items.Remove(obj);
					obj.OnMouseDown(mouseGridEventArgs);
					SubMouseDown(obj, e);
				}
				else
				{
					items.SelectItems.Remove(obj);
				}
				// Raised here as well as inside SubMouseDown, so a click that adds an object can
				// produce two ObjectChanged events.
				ObjectEventArgs ev = new ObjectEventArgs(items.SelectItems.ToArray(), e);
				OnObjectSelectChanged(ev);
				// The connect entry is enabled only for objects implementing IConnectable; the
				// lookup result is checked for null.
				MenuItem mi = objectMenuManager["연결"];
				if (mi != null)
					mi.Enabled = obj is IConnectable;

				
				// The rotate entry is offered only while the right-clicked object is a DrawImage.
				bool isImage = obj is DrawImage;
				if(isImage)
				{
					objectMenuManager.Add("회전");
				}
				else
				{
					objectMenuManager.Remove("회전");
				}
				if(readOnly == false)
				objectMenuManager.Show(e.X, e.Y);

			}
			else
			{
				if(readOnly == false)
					defaultMenuManager.Show(e.X, e.Y);
			}
		}

		/// <summary>
		/// Flipped by each middle click; while true, moves and releases set NoMoveVert instead of
		/// Arrow.
		/// </summary>
		bool isMButton = false;
		
		/// <summary>
		/// Selects like a left click but never changes the mode, so no drag follows.
		/// </summary>
		private void MButtonDown(MouseEventArgs e)
		{			
			isMButton = !isMButton;
			Cursor = Cursors.NoMoveVert;

			DrawObject obj = items.Contains(e.X, e.Y);
			if(obj != null)
			{
				Point gridPoint = new Point(e.X - e.X % gridSize, e.Y - e.Y % gridSize);
				MouseEventArgs mouseGridEventArgs
					= new MouseEventArgs(e.Button, e.Clicks, gridPoint.X, gridPoint.Y, e.Delta);

				if((Control.ModifierKeys & Keys.Control) != Keys.Control)
				{
					items.UnSelectAll();
					items.SelectItems.Clear();
				}
				if(items.SelectItems.Contains(obj) == false)
				{
					items.Remove(obj);
					obj.OnMouseDown(mouseGridEventArgs);
					SubMouseDown(obj, e);
				}
				else
				{
					items.SelectItems.Remove(obj);
				}
				ObjectEventArgs ev = new ObjectEventArgs(items.SelectItems.ToArray(), e);
				OnObjectSelectChanged(ev);
			}
		}

		private void IsInputKeyRootine(Point movePoint, DrawObject obj)
		{
			// Lines keep a separate EndPoint, so both ends shift; other objects move by Location
			// alone.
			if(obj is DrawLine)
			{
				DrawLine line = obj as DrawLine;
				line.Location = new Point(line.Location.X + movePoint.X, line.Location.Y + movePoint.Y);
				line.EndPoint = new Point(line.EndPoint.X + movePoint.X, line.EndPoint.Y + movePoint.Y);
			}
			else
			{
				obj.Location = new Point(obj.Location.X + movePoint.X, obj.Location.Y + movePoint.Y);
			}
		}

		#region 메뉴에 대한 직접 실행 메서드
		/// <summary>
		/// These shortcuts go through the object menu handler with a null sender. The name
		/// AlignRotate passes is never added to the menu, so that action is reachable only through
		/// F5.
		/// </summary>
		private void Remove()
		{
			objectMenuManager_MenuClick(null, new MenuEventArgs("삭제"));
		}

		private void Connect()
		{
			objectMenuManager_MenuClick(null, new MenuEventArgs("연결"));
		}

		private void Rotate()
		{
			objectMenuManager_MenuClick(null, new MenuEventArgs("회전"));
		}

		private void AlignRotate()
		{
			objectMenuManager_MenuClick(null, new MenuEventArgs("문자열정렬"));
		}
		#endregion


		/// <summary>
		/// Undoes the entry from Back: a creation is undone by removing the object found by its
		/// stored index, a move by restoring OriginalLocation. OBJECT_CHANGE entries have no effect
		/// here.
		/// </summary>
		private void Undo()
		{
			BackData bd = storage.Back();
			if(bd == null) return;
			switch(bd.Mode)
			{
				case BackMode.OBJECT_CHANGE:
					break;
				case BackMode.CREATE_OBJECT:
					CreateData cd = (CreateData)bd.Value;
					DrawObject objCd = items.GetObject(cd.ObjectIndex);
					items.Remove(objCd);
					
					this.Invalidate();
					break;
				case BackMode.MOVE:
					MoveData md = (MoveData)bd.Value;
					DrawObject objMd = items.GetObject(md.ObjectIndex);
					objMd.Location = md.OriginalLocation;
					this.Invalidate();
					break;
			}
		}

		/// <summary>
		/// Rebuilds a created object from its stored assembly and type names and restores its name,
		/// index and location, so later MOVE entries that look it up by index find it again. A line
		/// gets the default end point, e.g. Location (10,20) gives EndPoint (85,20).
		/// </summary>
		private void Redo()
		{
			BackData bd = storage.Front();
			if(bd == null) return;
			switch(bd.Mode)
			{
				case BackMode.OBJECT_CHANGE:
					break;
				case BackMode.CREATE_OBJECT:
					CreateData cd = (CreateData)bd.Value;
					DrawObject objCd = CommandMgr.Excute(typeof(CreateCommand), 
						new object[]{cd.AssemblyName, cd.TypeName}) as DrawObject;
					objCd.Name = cd.ObjectName;
					objCd.Index = cd.ObjectIndex;
					objCd.Location = cd.Location;

					if(objCd is DrawLine)
						(objCd as DrawLine).EndPoint = new Point(objCd.Location.X + 75, objCd.Location.Y);

					// A null event adds the object to the collection and selection without raising
					// ObjectChanged.
					SubMouseDown(objCd, null);
					this.Invalidate();
					break;
				case BackMode.MOVE:
					MoveData md = (MoveData)bd.Value;
					DrawObject objMd = items.GetObject(md.ObjectIndex);
					objMd.Location = md.MoveLocation;
					this.Invalidate();
					break;
			}
		}

		/// <summary>
		/// Clones the selection and shifts each clone 50 pixels right and down, a line's end point
		/// included, so a paste does not cover the originals; e.g. a clone of an object at (10,20)
		/// is pasted at (60,70).
		/// </summary>
		private void Copy()
		{
			if(copyCollection != null)
				copyCollection.Clear();

			copyCollection = items.SelectItems.Clone();
			foreach(DrawObject ob in copyCollection)
			{
				ob.Location = new Point(ob.Location.X + 50, ob.Location.Y + 50);
				if(ob is DrawLine)
				{
					DrawLine line = ob as DrawLine;
					line.EndPoint = new Point(line.EndPoint.X + 50, line.EndPoint.Y + 50);
				}
			}
		}

		/// <summary>
		/// The holder is emptied after adding, so a second Ctrl+V without a new Copy adds nothing.
		/// </summary>
		private void Paste()
		{
			if(copyCollection != null)
			{
				items.AddCollection(copyCollection);
				copyCollection.Clear();
			}
		}

		private void defaultMenuManager_MenuClick(object sender, MenuEventArgs e)
		{
			switch(e.Name)
			{
				case "종료":
					
					break;
			}
		}

		private void objectMenuManager_MenuClick(object sender, MenuEventArgs e)
		{
			switch(e.Name)
			{
				case "회전":
					foreach(DrawObject ob in items.SelectItems)
					{
						if(ob is DrawImage)
						{
							DrawImage image = ob as DrawImage;
							// Quarter-turn cycle Bottom, Left, Top, Right, then back to Bottom;
							// non-image objects are skipped.
							switch(image.Direction)
							{
								case Direction.Bottom:
									image.Direction = Direction.Left;
									break;
								case Direction.Left:
									image.Direction = Direction.Top;
									break;
								case Direction.Top:
									image.Direction = Direction.Right;
									break;
								case Direction.Right:
									image.Direction = Direction.Bottom;
									break;
							}
						}
						Invalidate();
					}
					break;
				case "문자열정렬":
					foreach(DrawObject ob in items.SelectItems)
					{
						if(ob is DrawImage)
						{
							DrawImage image = ob as DrawImage;
							// Steps through all nine alignments row by row, TopLeft to
							// BottomRight, then wraps to TopLeft.
							switch(image.TextAlign)
							{
								case ContentAlignment.TopLeft:
									image.TextAlign = ContentAlignment.TopCenter;
									break;
								case ContentAlignment.TopCenter:
									image.TextAlign = ContentAlignment.TopRight;
									break;
								case ContentAlignment.TopRight:
									image.TextAlign = ContentAlignment.MiddleLeft;
									break;
								case ContentAlignment.MiddleLeft:
									image.TextAlign = ContentAlignment.MiddleCenter;
									break;
								case ContentAlignment.MiddleCenter:
									image.TextAlign = ContentAlignment.MiddleRight;
									break;
								case ContentAlignment.MiddleRight:
									image.TextAlign = ContentAlignment.BottomLeft;
									break;
								case ContentAlignment.BottomLeft:
									image.TextAlign = ContentAlignment.BottomCenter;
									break;
								case ContentAlignment.BottomCenter:
									image.TextAlign = ContentAlignment.BottomRight;
									break;
								case ContentAlignment.BottomRight:
									image.TextAlign = ContentAlignment.TopLeft;
									break;
							}
						}
						Invalidate();
					}
					break;
				case "연결":
					// With nothing selected the choice is ignored; otherwise the first selected
					// object becomes the source and the next left click picks the destination.
					if(items.SelectItems.Count <= 0)
						return;

					parentObject = items.SelectItems[0];
					mouseDownMode = mode.Connect;
					break;
				case "삭제":
					// RemoveCommand receives the whole collection.
					CommandMgr.Excute(typeof(RemoveCommand), new object[]{items});
					Invalidate();
					
					break;
			}
		}

		private void selectRangeMenuManager_MenuClick(object sender, MenuEventArgs e)
		{
			switch(e.Name)
			{
				case "삭제":
					foreach(DrawObject ob in items.SelectItems)
						items.Remove(ob);

					items.SelectItems.Clear();
					break;
			}
		}

		#region 파일입출력 관련 메서드

		/// <summary>
		/// Sizing the control first triggers OnSizeChanged and a new buffer when the size changes;
		/// the shorter overload then initialises again by name and raises DocumentLoad.
		/// </summary>
		public void NewDocument(string docName, Size docSize)
		{
			this.Size = docSize;
			items.Init(docName, docSize);
			NewDocument(docName);
		}

		public void NewDocument(string docName)
		{
			items.Init(docName);
			Invalidate();

			// Reports the collection's name and size, whereas Read reports the file path.
			OnDocumentLoad(new ReadEventArgs(items.Name, items.Size));
		}

		public void Write(string filePath)
		{
			// The using block closes the writer even when Write throws.
			using(DrawWriter drawWriter = new DrawWriter(filePath))
			{
				drawWriter.Write(items);
			}
		}

		/// <summary>
		/// fileName is set before reading, so it changes even when the read fails. On failure the
		/// previous collection stays and the error is shown in a message box instead of thrown; on
		/// success the control takes the document's size and editing restarts in Normal with no
		/// rubber band.
		/// </summary>
		public void Read(string filePath)
		{
			DrawReader drawReader = new DrawReader(filePath);
			this.fileName = filePath;
			try
			{
				items = drawReader.Read();
				items.ReadOnly = readOnly;
				netRect.InitRect();
				mouseDownMode = mode.Normal;
				Invalidate();
				this.Size = items.Size;
				OnDocumentLoad(new ReadEventArgs(filePath, items.Size));
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Renders content over white, without grid, BackColor or background image, at the current
		/// buffer size.
		/// </summary>
		public void SaveImage(string fileName, ImageFormat format)
		{
			Bitmap bitmap = new Bitmap(innerImage.Width, innerImage.Height);
			using(Graphics g = Graphics.FromImage(bitmap))
			{
				g.FillRectangle(Brushes.White, new Rectangle(Point.Empty,
					bitmap.Size));
				InternalDraw(g);
			}
			bitmap.Save(fileName, format);
			bitmap.Dispose();
		}

		#endregion
		/// <summary>
		/// Builds an object of createObjectType, makes sure it is in the selection and raises
		/// CreatedObject.
		/// </summary>
		internal DrawObject CreateObject(Point location)
		{
			DrawObject createObject = CreateObject(createObjectType, location);
			if(this.Items.SelectItems.Contains(createObject) == false)
				this.Items.SelectItems.Add(createObject);
			OnCreatedObject();

			return createObject;
		}

		public event EventHandler CreatedObject;
		
		protected virtual void OnCreatedObject()
		{
			if(CreatedObject != null)
				CreatedObject(this, EventArgs.Empty);
		}

		/// <summary>
		/// CommandMgr builds the object from assembly and type names; the CREATE_OBJECT entry keeps
		/// those names plus name, location and index so Redo can rebuild it. A line starts 75
		/// pixels long, e.g. from (40,20) to (115,20).
		/// </summary>
		internal DrawObject CreateObject(Type createType, Point location)
		{
			DrawObject obj =  CommandMgr.Excute(typeof(CreateCommand), 
				new object[]{createType.Assembly.FullName, createType.FullName}) as DrawObject;
				
			storage.Push(BackMode.CREATE_OBJECT, new CreateData(createType.Assembly.FullName,
				createType.FullName, obj.Name, location, obj.Index));

			obj.Location = new Point(location.X, location.Y);

			if(obj is DrawLine)
				(obj as DrawLine).EndPoint = new Point(obj.Location.X + 75, obj.Location.Y);

			SubMouseDown(obj, null);
			return obj;
		}
		protected virtual void OnObjectSelectChanged(ObjectEventArgs e)
		{
			if(ObjectChanged != null)
				ObjectChanged(this, e);
		}

		protected virtual void OnStateChanged(StateEventArgs e)
		{
			if(StateChanged != null)
				StateChanged(this, e);
		}
		protected virtual void OnDocumentLoad(ReadEventArgs e)
		{
			if(DocumentLoad != null)
				DocumentLoad(this, e);
		}

		#region GLView 프로퍼티
		/// <summary>
		/// Swaps in a new buffer and a Graphics bound to it, disposing both old ones; null is
		/// ignored and the old buffer stays.
		/// </summary>
		private Bitmap InnerImage
		{
			set
			{
				if(value != null)
				{
					if(innerImage != null)
						innerImage.Dispose();

					if(innerGraphics != null)
						innerGraphics.Dispose();

					innerImage = value;
					innerGraphics = Graphics.FromImage(innerImage);
				}
			}
		}

		public new Image BackgroundImage
		{
			get { return base.BackgroundImage; }
			// Null is ignored, so the image cannot be cleared this way; the previous image is
			// disposed when a new one arrives, so callers must not keep using it.
			set
			{
				if(value == null)
					return;

				base.BackgroundImage = value;

				if(backImage != null)
					backImage.Dispose();

				backImage = value;
			}
		}

		public DrawObjectCollection Items
		{
			get { return this.items; }
		}

		
		public bool CreateObjectTypeFix
		{
			get { return createFix; }
			set { createFix = value; }
		}

		public Type CreateObjectType
		{
			get { return createObjectType; }
			// A non-null type arms Create mode for the next left click and picks a cursor by the
			// type's simple name; names outside the four listed leave cr null.
			set
			{
				if(value == null) return;
				mouseDownMode = mode.Create;

				Cursor cr = null;
				switch(value.Name)
				{
					case "DrawRectangle":
						cr = Resource.Cursors.Quadra;
						break;
					case "DrawImage":
						cr = Resource.Cursors.Quadra;
						break;
					case "DrawLine":
						cr = Resource.Cursors.Line;
						break;
					case "DrawString":
						cr = Resource.Cursors.String;
						break;
				}
				this.Cursor = cr;
                
				createObjectType = value;
			}
		}
		#endregion
		/// <summary>
		/// Normal idle; Create waits to place an object; Connect waits for a destination;
		/// NetSelection stretches the rubber band; Move drags a clicked object; SizeChange is over
		/// a sizer handle; SizeChanging resizes; NetMove holds or drags a rubber-band group.
		/// </summary>
		enum mode{Normal, Create, Connect, NetSelection, Move, SizeChange, SizeChanging, NetMove};

		protected override void OnDragEnter(DragEventArgs drgevent)
		{
			base.OnDragEnter (drgevent);
			
			// Every drag is accepted as a copy, whatever data it carries.
			drgevent.Effect = DragDropEffects.Copy;
		}

		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			base.OnDragDrop (drgevent);
			try
			{
				if(drgevent.Data.GetDataPresent(DataFormats.FileDrop, false))
				{
					string[] files = (string[])drgevent.Data.GetData(DataFormats.FileDrop);

					// Each dropped file is loaded in turn, so with several files only the last
					// remains; Read reports its own errors, and anything else thrown is written to
					// Trace.
					foreach(string file in files)
						Read(file);
				}
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.Message);
			}
		}
	}
}
