/*
 * Stores drawn shapes per hourly timestamp and edits, displays and exports them over a map with
 * watershed outlines. Items maps each DateTime to a DrawObjectList, and currentDate selects which
 * list CurrentItem returns, paints and edits. Left-button mouse events go to the active Tool,
 * while wheel, arrow and Delete keys act on selected shapes directly. GetRainfallData renders each
 * hour's shapes off-screen and averages pixels inside every watershed path. It raises
 * CreateDataPregress as it walks all hours, as SaveAllRadarImage also does. DrawObject.StaticIndex
 * is shared across the class: Open sets it from the loaded data and RemoveAll resets it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using EvmeNia.Core;
using Visual.Core.Data;
using Visual.Core.IO;

namespace Visual.Core.Controls
{
    internal partial class Canvas : Control
    {
        /// <summary>
        /// 도형을 저장 하는 사전.
        /// </summary>
        private DrawDateDictionary items = new DrawDateDictionary();

        /// <summary>
        /// 현재 사용 중인 도구입니다.
        /// </summary>
        private Tool activeTool = ToolPointer.Singleton;

        // 컨택스트 메뉴.
        private ContextMenuStrip contextMenuStrip = new ContextMenuStrip();

        /// <summary>
        /// 도형 이름을 보여주는 유무.
        /// </summary>
        private bool isVisibleName = true;

        /// <summary>
        /// 유역도 정보가 들어 있습니다.
        /// </summary>
        private PathList pathList = new PathList(Path.Combine(Application.StartupPath, "Data"));

        /// <summary>
        /// Reused for every watershed outline; Draw overwrites its color and dash style per path,
        /// and Dispose releases it along with the two brushes and each path.
        /// </summary>
        Pen pen = new Pen(Color.Blue, 2);

        /// <summary>
        /// Label text brush; its yellow color is never changed after creation.
        /// </summary>
        SolidBrush brush = new SolidBrush(Color.Yellow);

        /// <summary>
        /// Label background; Draw resets its alpha per path, 100 when unselected and 200 when
        /// selected.
        /// </summary>
        SolidBrush backBrush = new SolidBrush(Color.Black);

        /// <summary>
        /// 컨트롤을 생성 합니다.
        /// </summary>
        public Canvas()
        {
            InitializeComponent();
            // Painting goes through an off-screen buffer, so the many paths and shapes drawn in
            // Draw do not flicker on each Invalidate.
            DoubleBuffered = true;

            // 컨텍스트 메뉴 아이템을 추가 합니다.
            contextMenuStrip.Items.Add("삭제", Properties.Resources.Delete, this.contextMenu_click);
        }

        /// <summary>
        /// 도형을 추가 합니다.
        /// </summary>
        public void AddItem()
        {
            // Creates an empty list for the current hour only if none exists, so repeated calls
            // never replace shapes already drawn there.
            if (!items.ContainsKey(currentDate))
            {
                items.Add(currentDate, new DrawObjectList());
            }
        }

        /// <summary>
        /// 선택부분 제거 한다.
        /// </summary>
        public void Remove()
        {
            if (CurrentItem == null)
            {
                return;
            }

            // Iterates by index because the list is modified inside the loop.
            for (int i = 0; i < CurrentItem.Count; i++)
            {
                DrawObject obj = CurrentItem[i];
                if (obj.Selected)
                {
                    CurrentItem.Remove(obj);
                    // Removal shifts the following items down one slot, so the index steps back to
                    // examine the item that moved into position i.
                    --i;
                }
            }
        }

        /// <summary>
        /// 파일 저장.
        /// </summary>
        public void Save()
        {
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.Filter = "vp file(*.vp)|*.vp";
            if (savefile.ShowDialog() == DialogResult.OK)
            {
                // The using block disposes the writer after writing, even if Write throws.
                using (DrawWriter visualpixelWriter = new DrawWriter(savefile.FileName))
                {
                    visualpixelWriter.Write(items);
                }
            }
        }

        /// <summary>
        /// 파일 열기.
        /// </summary>
        public void Open()
        {
            OpenFileDialog openfile = new OpenFileDialog();
            openfile.Filter = "vp file(*.vp)|*.vp";
            if (openfile.ShowDialog() == DialogResult.OK)
            {
                DrawReader visualpixelReader = new DrawReader(openfile.FileName);
                // The loaded dictionary replaces the previous one wholesale, and the view jumps to
                // its StartDate.
                items = visualpixelReader.Read();
                currentDate = items.StartDate;
                Invalidate();

                // Finds the highest Index over every hour, or 0 when the file holds no shapes, and
                // stores it in the shared DrawObject.StaticIndex.
                int index = 0;
                foreach (DrawObjectList drawObjectList in items.Values)
                {
                    foreach (DrawObject drawObject in drawObjectList)
                    {
                        if (index < drawObject.Index)
                        {
                            index = drawObject.Index;
                        }
                    }
                }

                DrawObject.StaticIndex = index;
            }
        }

        public DataTable GetRainfallData()
        {
            DataTable table = new DataTable();
            // The first column holds the timestamp, and one column follows per watershed path,
            // named after it.
            table.Columns.Add("일시");
            foreach (EvmeNia.Core.PathData pathData in pathList)
            {
                table.Columns.Add(pathData.Name);
            }
            
            double rainfall;
            // Progress step per hour, e.g. 4 hours gives 25, so reports go 0, 25, 50, 75, followed
            // by a final 100 after the loop.
            float percent = (float)100 / (float)(items.Count);
            int i = 0;

            // One wrapper is reused for all hours, with SetBitmap swapping in each hour's
            // rendering.
            PixelWrapper pixelwrapper = new PixelWrapper(null);

            foreach (KeyValuePair<DateTime, DrawObjectList> kv in items)
            {
                DataRow row = table.NewRow();
                row["일시"] = kv.Key.ToString("yyyy-MM-dd HH:00");

                // Shapes are drawn onto a blank bitmap the size of the background map, using the
                // radar color table, so the pixels reflect only the shapes and not the map.
                Bitmap image = new Bitmap(BackgroundImage.Width, BackgroundImage.Height);
                using (Graphics g = Graphics.FromImage(image))
                {
                    foreach (DrawObject drawObject in kv.Value)
                    {
                        drawObject.DrawRadar(g, DrawRadar.ColorDictionary);
                    }
                }

                pixelwrapper.SetBitmap(image);
                
                foreach (EvmeNia.Core.PathData pathData in pathList)
                {
                    // Coarse pre-check against bounding rectangles; watersheds with no overlapping
                    // shape get 0 without sampling pixels.
                    if (IntersectsWithPath(pathData.Path, kv.Value))
                    {
                        rainfall = Math.Round(pixelwrapper.GetAverageRainFall(pathData.Path, pathData.VisibleArray), 1);
                        row[pathData.Name] = rainfall;
                    }
                    else
                    {
                        row[pathData.Name] = 0;
                    }
                }

                // Disposed per hour so bitmaps do not pile up across a long series.
                image.Dispose();
                
                table.Rows.Add(row);
                this.OnCreateDataPregress(new ProgressEventArgs((int)(i * percent), row["일시"].ToString() + "의 데이터를 생성하고 있습니다."));
                ++i;
            }

            this.OnCreateDataPregress(new ProgressEventArgs(100, "데이터 생성이 완료 되었습니다."));
            DataView view = table.DefaultView;
            // The "yyyy-MM-dd HH:00" text sorts lexically in chronological order, so the returned
            // table is ordered by time regardless of dictionary order.
            view.Sort = "일시 asc";
            return view.ToTable();
        }

        /// <summary>
        /// 이전 or 다음 주기의 도형리스트를 DrawObjectList에 복사 합니다.
        /// </summary>
        public void CopyList(DateTime start)
        {
            // Copying a list onto itself would clear it before reading, so the same hour is
            // ignored.
            if (start == currentDate)
            {
                return;
            }

            // Guarantees CurrentItem is non-null for the Clear and Add calls below.
            if (CurrentItem == null)
            {
                items.Add(currentDate, new DrawObjectList());
            }

            DrawObjectList temp = this.GetPreList(start);
            // When start has no list, the current list is left untouched, though it may have just
            // been created empty.
            if (temp != null)
            {
                CurrentItem.Clear();

                foreach (DrawObject drawObject in temp)
                {
                    // Clones are added so later edits to the current hour do not alter the shapes
                    // at start.
                    CurrentItem.Add(drawObject.Clone());
                }
                
                Invalidate();
            }
        }

        /// <summary>
        /// Fills every whole hour strictly between start and currentDate with shapes linearly
        /// interpolated between the two hours. Only shapes whose Index appears in both lists are
        /// interpolated. An existing list at an intermediate hour is cleared and refilled, so other
        /// shapes drawn there are lost. Expects start to be a key of items.
        /// </summary>
        public void CreateMiddle(DateTime start)
        {
            if (start == currentDate)
            {
                return;
            }

            if (CurrentItem == null)
            {
                return;
            }

            DrawObjectList beginList = items[start];
            List<int> indexes = GetEqualIndexList(beginList, CurrentItem);

            // Fractional hours are truncated; with len of 1 or less, the loop below produces
            // nothing.
            int len = (int)(currentDate - start).TotalHours;

            for (int i = 1; i < len; i++)
            {
                DateTime tempdate = start.AddHours(i);
                DrawObjectList tempList = null;
                if (items.ContainsKey(tempdate))
                {
                    tempList = items[tempdate];
                    tempList.Clear();
                }
                else
                {
                    tempList = new DrawObjectList();
                }

                foreach (int index in indexes)
                {
                    DrawObject begin = beginList.GetObject(index);
                    DrawObject end = CurrentItem.GetObject(index);

                    // Per-hour step from begin to end, e.g. begin X 10, end X 30, len 4 gives -5,
                    // so hour 1 shifts the clone by 5 and hour 2 by 10.
                    float distX = (float)(begin.Location.X - end.Location.X) / (float)(len);
                    float distY = (float)(begin.Location.Y - end.Location.Y) / (float)(len);
                    float distW = (float)(begin.Size.Width - end.Size.Width) / (float)(len);
                    float distH = (float)(begin.Size.Height - end.Size.Height) / (float)(len);

                    DrawObject obj = begin.Clone();
                    obj.Move((int)(-distX * i), (int)(-distY * i));
                    // Width follows the same rule, e.g. begin width 20, end 40, len 4 gives distW
                    // -5, so hour 2 has 20 + 10 = 30, truncated to int.
                    obj.Size = new Size((int)(obj.Size.Width - distW * i), (int)(obj.Size.Height - distH * i));
                    tempList.Add(obj);
                }

                // Only new lists need adding; an existing one was cleared and filled in place.
                if (!items.ContainsKey(tempdate))
                {
                    items.Add(tempdate, tempList);
                }
            }
        }

        /// <summary>
        /// 전체 삭제
        /// </summary>
        public void RemoveAll()
        {
            items.Clear();
            Invalidate();
            // Resets the shared index counter along with the data, matching what Open derives from
            // loaded shapes.
            DrawObject.StaticIndex = 0;
        }

        public void SaveAllRadarImage()
        {
            // Returns before showing the folder dialog when there is nothing to export.
            if (items.Count == 0)
            {
                return;
            }

            FolderBrowserDialog browser = new FolderBrowserDialog();
            browser.Description = "레이더 이미지를 저장 할 폴더를 선택 합니다.";
            if (browser.ShowDialog() == DialogResult.OK)
            {
                DrawRadar drawRadar = new DrawRadar();

                float percent = (float)100 / (float)items.Count;
                int i = 0;

                foreach (KeyValuePair<DateTime, DrawObjectList> kv in items)
                {
                    // Each hour is drawn on a fresh clone of the resource image, so one hour's
                    // drawing never carries into the next.
                    Image image = Properties.Resources.original.Clone() as Image;
                    drawRadar.Draw(kv.Value, kv.Key, image, this.IsVisibleName);
                    // Files are named by hour, e.g. 2015-07-01 13:00 becomes 2015070113.png.
                    string filename = Path.Combine(browser.SelectedPath, kv.Key.ToString("yyyyMMddHH") + ".png");
                    image.Save(filename, ImageFormat.Png);
                    image.Dispose();
                    this.OnCreateDataPregress(new ProgressEventArgs((int)(i * percent), Path.GetFileName(filename) + "을 생성하고 있습니다."));
                    ++i;
                }

                this.OnCreateDataPregress(new ProgressEventArgs(100, "전체 이미지의 생성이 완료 되었습니다."));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.Draw(e.Graphics);
        }

        /// <summary>
        /// Draws watershed outlines and labels first, then the current hour's shapes, then the
        /// selection frame, so later layers cover earlier ones.
        /// </summary>
        void Draw(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            foreach (EvmeNia.Core.PathData pathData in pathList)
            {
                if (!pathData.Selected)
                {
                    pen.Color = Color.Blue;
                    pen.DashStyle = DashStyle.Dash;
                    backBrush.Color = Color.FromArgb(100, 0, 0, 0);
                }
                else
                {
                    pen.Color = Color.Red;
                    pen.DashStyle = DashStyle.Solid;
                    backBrush.Color = Color.FromArgb(200, 0, 0, 0);
                }

                g.DrawPath(pen, pathData.Path);

                Rectangle rect = Rectangle.Ceiling(pathData.Path.GetBounds());
                Size size = Size.Ceiling(g.MeasureString(pathData.Name, Control.DefaultFont));
                // Centres the label on the path's bounds, e.g. bounds X 100 and width 60 with text
                // width 20 gives X = 100 + 30 - 10 = 120.
                rect = new Rectangle(rect.X + rect.Width / 2 - size.Width / 2, rect.Y + rect.Height / 2 - size.Height / 2, size.Width, size.Height);

                // A selected path always shows its label, even when names are turned off.
                if (this.isVisibleName || pathData.Selected)
                {
                    g.FillRectangle(backBrush, rect);
                    g.DrawString(pathData.Name, Control.DefaultFont, brush, rect);
                }
            }

            if (CurrentItem != null)
            {
                // IsRadar switches between normal shape drawing and the radar color rendering used
                // by the exports.
                if (!this.IsRadar)
                {
                    CurrentItem.Draw(g);
                }
                else
                {
                    CurrentItem.DrawRadar(g, DrawRadar.ColorDictionary);
                }
            }
            DrawNetSelection(g);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
            {
                this.activeTool.OnMouseDown(this, e);
                // Takes focus so arrow and Delete keys reach this control after a click.
                Focus();
            }
            else if (e.Button == MouseButtons.Right)
            {
                ShowContextMenu(e.Location);
            }
        }

        /// <summary>
        /// 재속하고 있는 좌표 변경.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Moves with no button pressed also go to the tool, so it can react to hovering as
            // well as dragging.
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.None)
            {
                this.activeTool.OnMouseMove(this, e);
            }
            else
            {
                Cursor = Cursors.Default;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            if (e.Button == MouseButtons.Left)
            {
                this.activeTool.OnMouseUp(this, e);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (CurrentItem == null)
            {
                return;
            }

            foreach (DrawObject drawObject in CurrentItem)
            {
                if (drawObject.Selected)
                {
                    // One wheel notch of 120 grows width and height by 1, and -120 shrinks them by
                    // 1; the integer division makes any delta under 120 in size a no-op.
                    drawObject.Size = new Size(drawObject.Size.Width + e.Delta / 120, drawObject.Size.Height + e.Delta / 120);
                }
            }

            Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    Remove();
                    Invalidate();
                    break;
            }
        }

        /// <summary>
        /// Arrow keys move every selected shape by one pixel and return true so the control keeps
        /// the key instead of letting it move focus; other keys, or arrows with nothing selected,
        /// fall back to the base answer.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (CurrentItem == null)
            {
                return base.IsInputKey(keyData);
            }

            bool b = false;
            foreach (DrawObject drawObject in CurrentItem)
            {
                if (drawObject.Selected)
                {
                    switch (keyData)
                    {
                        case Keys.Left:
                            this.IsInputKeyRootine(-1, 0, drawObject);
                            b = true;
                            break;
                        case Keys.Right:
                            this.IsInputKeyRootine(1, 0, drawObject);
                            b = true;
                            break;
                        case Keys.Up:
                            this.IsInputKeyRootine(0, -1, drawObject);
                            b = true;
                            break;
                        case Keys.Down:
                            this.IsInputKeyRootine(0, 1, drawObject);
                            b = true;
                            break;
                        default:
                            break;
                    }
                }
            }

            if (b)
            {
                // Refresh repaints right away rather than waiting for a queued Invalidate.
                Refresh();
                Focus();
                return true;
            }
            else
            {
                Focus();
                return base.IsInputKey(keyData);
            }
        }

        void IsInputKeyRootine(int x, int y, DrawObject obj)
        {
            obj.Move(x, y);
        }

        EventHandler<ProgressEventArgs> createDataPregress = null;
        public event EventHandler<ProgressEventArgs> CreateDataPregress
        {
            add
            {
                // Subscription changes are serialized on this instance.
                lock (this)
                {
                    this.createDataPregress += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this.createDataPregress -= value;
                }
            }
        }

        /// <summary>
        /// Raised per hour by GetRainfallData and SaveAllRadarImage with a percentage and a
        /// message, and once more with 100 at the end.
        /// </summary>
        protected virtual void OnCreateDataPregress(ProgressEventArgs e)
        {
            if (createDataPregress != null)
            {
                createDataPregress(this, e);
            }
        }

        private void contextMenu_click(object sender, EventArgs e)
        {
            string name = (sender as ToolStripItem).Text;
            switch (name)
            {
                // Dispatches on the item text, which must match the text given when the item was
                // added in the constructor.
                case "삭제":
                    this.Remove();
                    Invalidate();
                    break;
            }
        }

        /// <summary>
        /// 영역 선택 하는 사각형을 표시 합니다.
        /// </summary>
        private void DrawNetSelection(Graphics g)
        {
            if (!this.DrawNetRectangle)
            {
                return;
            }

            ControlPaint.DrawLockedFrame(g, NetRectangle, true);
        }

        /// <summary>
        /// 컨텍스트 메뉴를 보여줍니다.
        /// </summary>
        /// <param name="location">퍼낸 좌표입니다.</param>
        private void ShowContextMenu(Point location)
        {
            if (CurrentItem == null)
            {
                return;
            }

            bool b = false;
            foreach (DrawObject drawObject in this.CurrentItem)
            {
                // HitTest above -1 means the click point hit the shape.
                if (drawObject.Selected && drawObject.HitTest(location) > -1)
                {
                    b = true;
                    break;
                }
            }

            if (b)
            {
                // The menu is attached only when the right-click lands on a selected shape;
                // otherwise the control has no context menu.
                ContextMenuStrip = contextMenuStrip;
            }
            else
            {
                ContextMenuStrip = null;
            }
        }

        public DrawDateDictionary Items
        {
            get { return this.items; }
        }

        /// <summary>
        /// Returns null rather than throwing when the hour has no list.
        /// </summary>
        private DrawObjectList GetPreList(DateTime key)
        {
            if (items.ContainsKey(key))
            {
                return items[key];
            }

            return null;
        }

        /// <summary>
        /// Walks back one hour at a time from the hour before currentDate down to StartDate and
        /// returns the first hour with shapes, or DateTime.MinValue if none, e.g. currentDate 05:00
        /// and StartDate 02:00 checks 04:00, 03:00, then 02:00.
        /// </summary>
        private DateTime GetPreDateTime()
        {
            for (int i = 0; i < (int)(currentDate - items.StartDate).TotalHours; i++)
            {
                DateTime dt = currentDate.AddHours(-(i + 1));
                if (items.ContainsKey(dt) && items[dt].Count > 0)
                {
                    return dt;
                }
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Returns the Index values present in both lists, in preList order.
        /// </summary>
        private List<int> GetEqualIndexList(DrawObjectList preList, DrawObjectList current)
        {
            List<int> indexes = new List<int>();
            foreach (DrawObject obj in preList)
            {
                if (current.ContainsIndex(obj.Index))
                {
                    indexes.Add(obj.Index);
                }
            }
            return indexes;
        }

        public Rectangle NetRectangle
        {
            get { return this.netRectangle; }
            set { netRectangle = value; }
        }

        /// <summary>
        /// 선택 사각형을 그려 줍니다.
        /// </summary>
        public bool DrawNetRectangle
        {
            get { return drawNetRectangle; }
            set { drawNetRectangle = value; }
        }

        /// <summary>
        /// 사용할 도구를 설정 합니다.
        /// </summary>
        public Tool ActiveTool
        {
            set { this.activeTool = value; }
        }

        /// <summary>
        /// 현재 일시.
        /// </summary>
        DateTime currentDate;
        public DateTime CurrentDate
        {
            get { return currentDate; }
            set { currentDate = value; }
        }

        /// <summary>
        /// 현재 아이템을 반환 합니다.
        /// </summary>
        public DrawObjectList CurrentItem
        {
            get
            {
                // Null whenever no list exists for the current hour; callers check before using
                // it.
                if (this.items.ContainsKey(this.currentDate))
                {
                    return this.items[this.currentDate];
                }

                return null;
            }
        }

        /// <summary>
        /// 도형 이름을 보여주는 유무.
        /// </summary>
        public bool IsVisibleName
        {
            get { return this.isVisibleName; }
            set { this.isVisibleName = value; }
        }

        private bool isRadar;
        public bool IsRadar
        {
            get { return isRadar; }
            set { isRadar = value; }
        }

        /// <summary>
        /// Compares the path's bounding rectangle with each shape's location and size rectangle, so
        /// overlaps of bounds count even if the outlines do not touch.
        /// </summary>
        private bool IntersectsWithPath(GraphicsPath path, DrawObjectList list)
        {
            foreach (DrawObject drawObject in list)
            {

                if (path.GetBounds().IntersectsWith(new Rectangle(drawObject.Location, drawObject.Size)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 선택 영역 사각형.
        /// </summary>
        Rectangle netRectangle;

        /// <summary>
        /// 선택 영역 이미지를 그려줄때 사용 합니다.
        /// </summary>
        bool drawNetRectangle;

    }
}
