/*
 * A movable text annotation on the chart, tied to one data point of a series. The label draws its
 * text, a line under it and an arrow from its nearest edge to that point. Font name and size are
 * static, so all labels share them, and changing either raises the static FontChanged event. The
 * owner forwards mouse events. A left press records the grab offset, moves then drag the label,
 * and a release clears the selection. A double click opens an inline text box: Enter commits
 * non-empty text and Escape cancels.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Steema.TeeChart.Styles;

namespace DRARODOR.Component
{
    public class ChartLabel : IDisposable, IDrawable
    {
        #region 이벤트
        /// <summary>
        /// Static backing delegate shared by all labels. The add and remove accessors are
        /// synchronized, and the event is raised with a null sender because no single label owns
        /// it.
        /// </summary>
        static EventHandler fontChanged;//폰트가 변할 때 일어나는 이벤트

        [System.ComponentModel.Description("a")]
        public static event EventHandler FontChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { fontChanged += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { fontChanged -= value; }
        } 
        #endregion

        #region 변수        
        private string text;
        private Point location;
        /// <summary>
        /// Offset from the mouse to the label's top-left corner, recorded on a left press so the
        /// label keeps its grab point while dragged. For example, label at (100,50) and press at
        /// (110,55) gives (-10,-5); a move to (200,80) then puts the label at (190,75).
        /// </summary>
        private Point labelPoint;
        /// <summary>
        /// Measured only in the constructor and the Text setter, with the font current at that
        /// moment; changing FontName or FontSize later does not remeasure it.
        /// </summary>
        private Size size;
        private Series series;
        private int valueIndex;
        bool isVisible = true;
        bool isSelected = true;
        static string fontName = "휴먼옛체";
        static int fontSize = 12;
        Chart powner;

        /// <summary>
        /// Arrow pen; the constructor gives it an ArrowAnchor end cap. Dispose or the finalizer
        /// releases it.
        /// </summary>
        Pen pen = new Pen(Brushes.Black, 1f);
        #endregion

        #region 프로퍼티
        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
                // A scratch bitmap supplies a Graphics for MeasureString. SizeF.ToSize truncates
                // the fractional width and height.
                Bitmap bmp = new Bitmap(10, 10);
                using (Graphics g = Graphics.FromImage(bmp))
                using (Font f = new Font(fontName, fontSize))
                {
                    size = g.MeasureString(text, f).ToSize();
                }
            }
        }
        public Point Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }
        public Size Size
        {
            get
            {
                return size;
            }
        }
        public bool Visible
        {
            get
            {
                return isVisible;
            }
            set
            {
                isVisible = value;
            }
        }
        public bool Selected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }


        public static string FontName
        {
            get { return fontName; }
            set
            {
                // Each setter raises FontChanged, so subscribers can react to the shared font.
                fontName = value;
                OnFontChanged();
            }
        }

        public static int FontSize
        {
            get { return fontSize; }
            set
            {
                fontSize = value;
                OnFontChanged();
            }
        }
        #endregion

        #region 생성자, 소멸자
        public ChartLabel(Chart powner, string text, Point location, Series series, int valueIndex)
        {
            this.powner = powner;
            this.text = text;
            this.location = location;
            this.series = series;
            this.valueIndex = valueIndex;

            pen.EndCap = LineCap.ArrowAnchor;
            Bitmap bmp = new Bitmap(10, 10);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font f = new Font(fontName, fontSize))
            {
                size = g.MeasureString(text, f).ToSize();
            }
        }

        ~ChartLabel()
        {
            pen.Dispose();
        }
        #endregion

        #region 차트영역에서 마우스 이벤트 받아들이는 곳
        internal void OnMouseDown(MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    isSelected = true;
                    // The offset is the label position minus the press point. OnMouseMove adds it
                    // back.
                    labelPoint = new Point(location.X - e.X, location.Y - e.Y);
                    break;
                case MouseButtons.Right:
                    break;
                case MouseButtons.Middle:
                    break;
                case MouseButtons.XButton1:
                    break;
                case MouseButtons.XButton2:
                    break;
                default:
                    break;
            }
        }
        internal void OnMoueDoubleClick(MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    {
                        // The editor is placed at the label's location and size in the same font,
                        // tagged with this label so the key handler can find it. The label is
                        // hidden while the editor is shown.
                        ChartLabelTextBox tmp = new ChartLabelTextBox();
                        tmp.BorderStyle = BorderStyle.FixedSingle;
                        tmp.Font = new Font(FontName, FontSize);
                        tmp.KeyDown += new KeyEventHandler(tmp_KeyDown);
                        tmp.Tag = this;
                        tmp.Text = Text;
                        tmp.Location = Location;
                        tmp.Size = Size;
                        powner.Controls.Add(tmp);
                        tmp.Focus();
                        Visible = false;
                    }
                    break;
                case MouseButtons.Right:
                    break;
                default:
                    break;
            }
        }
        private void tmp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ChartLabelTextBox tmp = sender as ChartLabelTextBox;
                ChartLabel label = tmp.Tag as ChartLabel;

                // Empty or whitespace-only text is refused with a message. The old text goes back
                // into the box, and the editor stays open.
                if (tmp.Text.Trim() == string.Empty)
                {
                    Util.InfoMessage("라벨은 빈문자열을 지정 할 수 없습니다.");
                    tmp.Text = label.Text;
                }
                else
                {
                    // Setting Text also remeasures the size. The label takes the editor's
                    // location, and disposing the editor removes it from the chart's controls.
                    label.Text = tmp.Text;
                    label.Visible = true;
                    label.Location = tmp.Location;
                    tmp.Dispose();
                    
                    powner.Refresh();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                ChartLabelTextBox tmp = sender as ChartLabelTextBox;
                ChartLabel label = tmp.Tag as ChartLabel;

                // Escape keeps the old text but still makes the label visible again and closes the
                // editor.
                label.Visible = true;
                label.Location = tmp.Location;
                tmp.Dispose();

                powner.Refresh();
            }
        }

        internal void OnMouseMove(MouseEventArgs e)
        {
            // Applies the grab offset to the mouse point and repaints on every call.
            location = new Point(e.X + labelPoint.X, e.Y + labelPoint.Y);
            
            powner.Refresh();
        }

        internal void OnMouseUp(MouseEventArgs e)
        {
            // Selection starts true at construction and is cleared on release.
            isSelected = false;
        }

        #endregion

        #region 메서드
        protected static void OnFontChanged()
        {
            if (fontChanged != null)
            {
                fontChanged(null, new EventArgs());
            }
        }
        public void Draw(Graphics g)
        {
            if (isVisible)
            {
                try
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;

                    using (Font f = new Font(fontName, fontSize))
                    {
                        g.DrawString(Text, f, Brushes.Black, (float)location.X, (float)location.Y);
                    }

                    #region 선 그리는 부분
                    {
                        // Converts the series point at valueIndex to pixel coordinates; this
                        // throws if the series has no such point, and the empty catch below
                        // absorbs it.
                        Point tmp = new Point(series.CalcXPosValue(series[valueIndex].X), series.CalcYPosValue(series[valueIndex].Y));
                        // Picks the arrow's start. If the point is below the label, the arrow
                        // starts at the bottom centre; if above, the top centre; if to the right,
                        // the right middle; otherwise the left middle. For example, label at
                        // (100,50) sized 60x20 and point (130,120): 70 < 120, so the arrow runs
                        // from (130,70) to (130,120). Every branch draws the underline.
                        if (location.Y + size.Height < tmp.Y)
                        {
                            g.DrawLine(Pens.Black, new Point(location.X, location.Y + size.Height),
                                new Point(location.X + size.Width, location.Y + size.Height));

                            g.DrawLine(pen, new Point(location.X + size.Width / 2, location.Y + size.Height), tmp);
                        }
                        else if (location.Y > tmp.Y)
                        {
                            g.DrawLine(Pens.Black, new Point(location.X, location.Y + size.Height),
                                new Point(location.X + size.Width, location.Y + size.Height));

                            g.DrawLine(pen, new Point(location.X + size.Width / 2, location.Y), tmp);
                        }
                        else if (location.X + size.Width < tmp.X)
                        {
                            g.DrawLine(Pens.Black, new Point(location.X, location.Y + size.Height),
                                new Point(location.X + size.Width, location.Y + size.Height));

                            g.DrawLine(pen, new Point(location.X + size.Width, location.Y + size.Height / 2), tmp);
                        }
                        else
                        {
                            g.DrawLine(Pens.Black, new Point(location.X, location.Y + size.Height),
                                new Point(location.X + size.Width, location.Y + size.Height));

                            g.DrawLine(pen, new Point(location.X, location.Y + size.Height / 2), tmp);
                        }
                    }
                    #endregion
                }//차트가 바인드 되지 않으면 오류난다.
                catch
                {
                }
            }
        } 
        #endregion

        /// <summary>
        /// Releases the pen and suppresses the finalizer, so the pen is not disposed again there.
        /// </summary>
        public void Dispose()
        {
            pen.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
