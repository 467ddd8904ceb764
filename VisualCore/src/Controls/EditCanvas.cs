/*
 * Holds a list of named path shapes, draws them over a background map image, and hands left-button
 * mouse events to whichever edit tool is active. Selected paths are drawn solid red with a marker
 * on each vertex, and unselected ones dashed blue, each optionally with its name centred on a dark
 * label. The context menu and the Delete key remove every selected path, and renaming opens a
 * small borderless dialog that writes the typed text to the list's Current item. SaveMap writes
 * two files per path into a folder: integer point coordinates as text, and a string of 0/1 flags
 * from the path's visibility array.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Visual.Core.Data;
using EvmeNia.Core;
using PathData = EvmeNia.Core.PathData;
using Visual.Core.Properties;

namespace Visual.Core.Controls
{
    /// <summary>
    /// 맵을 편집할 수 있는 Canvas입니다.
    /// </summary>
    public class EditCanvas : Control
    {
        public EditCanvas()
        {
            //컴포넌트를 초기화합니다.
            InitializeComponent();

            // Double buffering keeps the canvas from flickering, because the polygon tool calls
            // Refresh on every mouse move while a stroke is drawn.
            DoubleBuffered = true;

            // The item text is also the key that contextMenu_click switches on, so changing a
            // caption here means changing the matching case label there.
            this.contextMenuStrip.Items.Add("삭제", Resources.Delete, this.contextMenu_click);

            this.contextMenuStrip.Items.Add("이름 변경", null, this.contextMenu_click);
        }

        /// <summary>
        /// 지도를 불러옵니다.
        /// </summary>
        /// <param name="folderPath">지도 폴더 경로</param>
        public void LoadMap(string folderPath)
        {
            // Replaces the whole list, including which paths are selected, and repaints so the new
            // map shows at once.
            this.pathList = new PathList(folderPath);
            this.Invalidate();
        }

        /// <summary>
        /// 현재 지도를 폴더에 저장합니다.
        /// </summary>
        /// <param name="folderPath">지도 폴더 경로</param>
        public void SaveMap(string folderPath)
        {
            // File names come from each path's Name, so two paths with the same name write to the
            // same files and the later one wins.
            foreach (PathData item in this.pathList)
            {
                this.SaveFile(folderPath, item);
            }
        }

        public void AddModeChanged()
        {
            // The polygon tool's mouse-up hands control back to EditToolPointer.Singleton, so this
            // mode lasts for one drawn stroke only.
            this.ActiveTool = EditToolPolygon.Singleton;
        }

        /// <summary>
        /// 이름 변경 입력창에서 키를 누를 때 호출됩니다.
        /// </summary>
        /// <param name="sender">이벤트를 발생시킨 컨트롤입니다.</param>
        /// <param name="e">이벤트를 발생시킨 이벤트 정보를 담는 KeyEventArgs 객체.</param>
        private void box_KeyDown(object sender, KeyEventArgs e)
        {
            // The sender is the RichTextBox built in NameChanged, and its Parent is the dialog
            // form that ShowDialog is blocking on.
            RichTextBox textBox = sender as RichTextBox;

            if (e.KeyCode == Keys.Return)
            {
                // Enter commits the text to the list's Current item, which is not necessarily a
                // selected path.
                this.pathList.Current.Name = textBox.Text;

                Form form = textBox.Parent as Form;
                // Closing the form ends the modal ShowDialog call in NameChanged.
                form.Close();

                this.Invalidate();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the dialog and leaves the old name unchanged.
                Form form = textBox.Parent as Form;
                form.Close();
            }
        }

        private void contextMenu_click(object sender, EventArgs e)
        {
            ToolStripItem senderItem = sender as ToolStripItem;

            // Items are told apart by their visible text, which must match the captions given in
            // the constructor.
            switch (senderItem.Text)
            {
                case "삭제":
                    this.Remove();
                    this.Invalidate();
                    break;

                case "이름 변경":
                    this.NameChanged();
                    break;
            }
        }

        /// <summary>
        /// Releases the shared pen and brushes and each loaded path's GraphicsPath, then the
        /// designer components, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.pen != null)
            {
                this.pen.Dispose();
            }

            if (this.brush != null)
            {
                this.brush.Dispose();
            }

            if (this.backBrush != null)
            {
                this.backBrush.Dispose();
            }

            foreach (PathData item in this.pathList)
            {
                item.Path.Dispose();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The pen and backBrush are shared by every path and changed for each one, so the style
        /// must be set again at the top of each iteration before anything is drawn.
        /// </summary>
        private void Draw(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            foreach (PathData item in this.pathList)
            {
                if (item.Selected == false)
                {
                    this.pen.Color = System.Drawing.Color.Blue;
                    this.pen.DashStyle = DashStyle.Dash;
                    this.backBrush.Color = System.Drawing.Color.FromArgb(100, System.Drawing.Color.Black);
                }
                else
                {
                    this.pen.Color = System.Drawing.Color.Red;
                    this.pen.DashStyle = DashStyle.Solid;
                    // Selected labels get a more opaque backing, alpha 200 instead of 100, so they
                    // stand out from the others.
                    this.backBrush.Color = System.Drawing.Color.FromArgb(200, System.Drawing.Color.Black);
                }

                g.DrawPath(this.pen, item.Path);

                if (item.Selected)
                {
                    foreach (var point in item.Path.PathPoints)
                    {
                        // Each vertex gets a 3-by-3 square centred on it; for a point at (10.6,
                        // 20.2) the coordinates truncate to (10, 20) and the square covers 9..11
                        // by 19..21.
                        g.FillRectangle(Brushes.Black, new Rectangle((int)point.X - 1, (int)point.Y - 1, 3, 3));
                    }
                }

                if (this.visibleName)
                {
                    Rectangle bound = Rectangle.Ceiling(item.Path.GetBounds());
                    Size size = Size.Ceiling(g.MeasureString(item.Name, Control.DefaultFont));

                    // Centres the label box on the path's bounds; with bounds (40, 60, 100, 50)
                    // and text size 30 by 14 the box is placed at (75, 78) with size 30 by 14.
                    bound = new Rectangle(bound.X + (bound.Width / 2) - (size.Width / 2),
                                          bound.Y + (bound.Height / 2) - (size.Height / 2),
                                          size.Width,
                                          size.Height);

                    g.FillRectangle(this.backBrush, bound);
                    g.DrawString(item.Name, Control.DefaultFont, this.brush, bound);
                }
            }
        }

        private void DrawNetSelection(Graphics g)
        {
            if (this.DrawNetRectangle)
            {
                // Called after Draw in OnPaint, so the selection frame appears on top of the
                // paths.
                ControlPaint.DrawLockedFrame(g, this.NetRectangle, true);
            }
        }

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackgroundImage = Resources.map;
            this.BackgroundImageLayout = ImageLayout.None;
            this.Name = "EditCanvas";
            this.Size = new System.Drawing.Size(561, 561);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Opens a modal rename box seeded with the current name and fully selected, so typing
        /// replaces the old name. ShowDialog blocks until box_KeyDown closes the form on Enter or
        /// Escape.
        /// </summary>
        private void NameChanged()
        {
            Form form = new Form();
            form.FormBorderStyle = FormBorderStyle.None;
            form.Size = new Size(10, 10);
            form.StartPosition = FormStartPosition.CenterParent;

            RichTextBox box = new RichTextBox();
            box.Dock = DockStyle.Fill;
            box.Parent = form;
            // Starts the box in full-width Hangul input mode so Korean names can be typed right
            // away.
            box.ImeMode = ImeMode.HangulFull;
            box.Text = this.pathList.Current.Name;
            box.SelectAll();

            box.KeyDown += this.box_KeyDown;

            form.ShowDialog();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // Delete removes every selected path, the same as the context-menu delete item.
            if (e.KeyCode == Keys.Delete)
            {
                this.Remove();
                this.Invalidate();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
            {
                // Taking focus on a left click is what lets the canvas receive the Delete key
                // afterwards.
                this.Focus();
                this.tool.OnMouseDown(this, e);
            }
            else if (e.Button == MouseButtons.Right)
            {
                // Right clicks never reach the tool; they only decide whether a context menu is
                // attached.
                this.ShowContextMenu(e.Location);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Moves with no button held still reach the tool so it can set its own cursor; a drag
            // with any other button restores the default cursor.
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.None)
            {
                this.tool.OnMouseMove(this, e);
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Left)
            {
                this.tool.OnMouseUp(this, e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            this.Draw(e.Graphics);
            this.DrawNetSelection(e.Graphics);
        }

        /// <summary>
        /// Removes every selected path, stepping the index back after each removal because later
        /// items shift down by one. For example, with items 1 and 2 selected, removing item 1 sets
        /// i back to 0, and the next pass checks index 1, which now holds the former item 2.
        /// </summary>
        private void Remove()
        {
            for (int i = 0; i < this.pathList.Count; i++)
            {
                PathData data = this.pathList[i];

                if (data.Selected == true)
                {
                    this.pathList.Remove(data);
                    i--;
                }
            }
        }

        private void SaveFile(string folderPath, PathData data)
        {
            // The first file has one "x y" line per path point, both truncated to integers, with
            // 15 added to y; the point (100.7, 40.2) is written as "100 55".
            using (StreamWriter writer = new StreamWriter(Path.Combine(folderPath, data.Name + ".txt")))
            {
                StringBuilder builder = new StringBuilder();

                foreach (var point in data.Path.PathPoints)
                {
                    builder.Append((int)point.X);
                    builder.Append(" ");
                    builder.Append((int)point.Y + 15);//상단으로 올렸기때문에 15를 더 더한다

                    builder.AppendLine();
                }

                writer.Write(builder.ToString());
            }

            // The visibility array is computed from the path, stored on the PathData, and then
            // written out.
            PixelWrapper wrap = new PixelWrapper(null);
            using (StreamWriter writer = new StreamWriter(Path.Combine(folderPath, data.Name + ".visible"), false))
            {
                StringBuilder builder = new StringBuilder();

                data.VisibleArray = wrap.GetPathVisibleArray(data.Path);

                for (int i = 0; i < data.VisibleArray.GetLength(0); i++)
                {
                    for (int j = 0; j < data.VisibleArray.GetLength(1); j++)
                    {
                        // Flags are written row by row as single characters, with no separators or
                        // line breaks, so a reader must already know both dimensions to split the
                        // string.
                        builder.Append(data.VisibleArray[i, j] ? "1" : "0");
                    }
                }

                writer.Write(builder.ToString());
            }
        }

        /// <summary>
        /// Attaches the menu only when the click falls inside a selected path; IsVisible tests the
        /// path's filled interior, so a click outside every selected path clears the menu and none
        /// appears.
        /// </summary>
        private void ShowContextMenu(Point location)
        {
            bool require = false;

            foreach (PathData item in this.PathList)
            {
                if (item.Selected && item.Path.IsVisible(location))
                {
                    require = true;
                    break;
                }
            }

            this.ContextMenuStrip = (require) ? this.contextMenuStrip : null;
        }

        /// <summary>
        /// Entry point used by EditToolObject.AddObject to put a newly drawn path on the canvas.
        /// </summary>
        internal void AddItem(PathData o)
        {
            this.pathList.Add(o);
        }

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private bool drawNetRectangle = false;
        private SolidBrush backBrush = new SolidBrush(System.Drawing.Color.Black);

        private SolidBrush brush = new SolidBrush(System.Drawing.Color.Yellow);

        private ContextMenuStrip contextMenuStrip = new ContextMenuStrip();

        private Rectangle netRectangle = new Rectangle();

        /// <summary>
        /// A default map is loaded from the Data folder under the application's start-up path when
        /// the control is built; LoadMap replaces it.
        /// </summary>
        private PathList pathList = new PathList(Path.Combine(Application.StartupPath, "Data"));

        private Pen pen = new Pen(System.Drawing.Color.Blue, 1);

        /// <summary>
        /// The pointer tool is the starting and resting tool, and the polygon tool returns to it
        /// after each stroke.
        /// </summary>
        private EditTool tool = EditToolPointer.Singleton;

        private bool visibleName = true;

        public EditTool ActiveTool
        {
            get { return this.tool; }
            set { this.tool = value; }
        }

        public bool DrawNetRectangle
        {
            get { return this.drawNetRectangle; }
            set { this.drawNetRectangle = value; }
        }

        public Rectangle NetRectangle
        {
            get { return this.netRectangle; }
            set { this.netRectangle = value; }
        }

        public PathList PathList
        {
            get { return this.pathList; }
        }

        public bool VisibleName
        {
            get { return this.visibleName; }
            set { this.visibleName = value; }
        }
    }
}
