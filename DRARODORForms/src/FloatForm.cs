/*
 * Borderless floating panel with rounded corners, a violet outline, and dragging from anywhere on
 * its surface. SetOutRegion rebuilds a GraphicsPath from the current display rectangle and clips
 * the form's Region to it. It runs at construction and on every size change. OnPaint strokes the
 * same path, and WndProc reports every hit test as caption.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DRARODOR.Forms
{
    public partial class FloatForm : BaseForm
    {
        // Fields
        private Pen pen = new Pen(Color.BlueViolet, 3f);
        private GraphicsPath path;
        // Methods
        public FloatForm()
        {
            this.InitializeComponent();
            this.SetOutRegion();
        }

        /// <summary>
        /// The path is four 20-pixel corner arcs inset 5 pixels from the display rectangle. The
        /// figure is closed so the straight sides join the arcs.
        /// </summary>
        private void SetOutRegion()
        {
            Rectangle displayRectangle = this.DisplayRectangle;
            if (this.path != null)
            {
                // The old path is disposed before replacing it because this runs on every resize.
                this.path.Dispose();
            }
            this.path = new GraphicsPath();
            int diameter = 20;
            this.path.AddArc(displayRectangle.X + 5, displayRectangle.Y + 5, diameter, diameter, 180f, 90f);
            this.path.AddArc((displayRectangle.X + displayRectangle.Width) - diameter - 5, displayRectangle.Y + 5, diameter, diameter, 270f, 90f);
            this.path.AddArc((displayRectangle.X + displayRectangle.Width) - diameter - 5, (displayRectangle.Y + displayRectangle.Height) - diameter - 5, diameter, diameter, 0f, 90f);
            this.path.AddArc(displayRectangle.X + 5, (displayRectangle.Y + displayRectangle.Height) - diameter - 5, diameter, diameter, 90f, 90f);
            this.path.CloseFigure();
            base.Region = new Region(this.path);
            base.Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.path != null)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // The 3-pixel pen follows the region outline, so the border matches the clipped
                // shape.
                e.Graphics.DrawPath(this.pen, this.path);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            this.SetOutRegion();
        }

        protected override void WndProc(ref Message m)
        {
            // WM_NCHITTEST: treat the whole form as caption so it can be dragged
            if (m.Msg == 0x84)
            {
                // Returning 2 (HTCAPTION) makes Windows drag the form from any point.
                m.Result = new IntPtr(2);
                return;
            }
            base.WndProc(ref m);
        }
    }
}
