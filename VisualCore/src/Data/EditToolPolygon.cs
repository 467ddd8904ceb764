/*
 * Draws a freehand polygon while the left button is held. A press creates a new selected path with
 * a tiny first segment and adds it to the canvas through AddObject, which also captures the mouse.
 * Each later move adds a segment once the cursor is far enough from the last recorded point.
 * Release clears the path in progress, and the base class switches the canvas back to the pointer
 * tool. A single shared instance carries a pencil cursor loaded from resources.
 */
using System.Drawing;
using System.Windows.Forms;
using Visual.Core.Controls;
using EvmeNia.Core;
using PathData = EvmeNia.Core.PathData;
using Visual.Core.Properties;
using System.Drawing.Drawing2D;
using System.IO;

namespace Visual.Core.Data
{
    /// <summary>
    /// 다각형(Polygon) 편집 도구 입니다.
    /// </summary>
    internal class EditToolPolygon : EditToolObject
    {
        /// <summary>
        /// MouseDown에서 상태를 변경합니다.
        /// </summary>
        /// <param name="canvas">Canvas</param>
        /// <param name="e">MouseEventArgs</param>
        public override void OnMouseDown(EditCanvas canvas, MouseEventArgs e)
        {
            // The counter is static and is never reset, so the names keep rising for the whole
            // run; the "00" format pads to at least two digits, turning 3 into "03" and 123 into
            // "123".
            int newNumber = count++;
            this.newPolygon = new PathData("신규" + newNumber.ToString("00"), new GraphicsPath());
            // A one-pixel first segment makes sure the path already has a last point for
            // OnMouseMove to extend from.
            newPolygon.Path.AddLine(e.X, e.Y, e.X + 1, e.Y + 1);
            this.AddObject(canvas, this.newPolygon);
            this.lastX = e.X;
            this.lastY = e.Y;
        }

        /// <summary>
        /// MouseMove에서 상태를 변경합니다.
        /// </summary>
        /// <param name="canvas">Canvas</param>
        /// <param name="e">MouseEventArgs</param>
        public override void OnMouseMove(EditCanvas canvas, MouseEventArgs e)
        {
            canvas.Cursor = this.Cursor;

            if (e.Button == MouseButtons.Left && this.newPolygon != null)
            {
                Point toPoint = new Point(e.X, e.Y);

                // Compares squared distance with MIN_DISTANCE, so no square root is needed; a move
                // from (0, 0) to (4, 2) gives 20 and adds nothing, while a move to (5, 0) gives 25
                // and adds a segment.
                int distance = (e.X - this.lastX) * (e.X - this.lastX) + (e.Y - this.lastY) * (e.Y - this.lastY);

                if (distance > EditToolPolygon.MIN_DISTANCE)
                {
                    // The segment starts at the path's last point rounded up by Point.Ceiling and
                    // ends at the cursor, so the outline stays connected.
                    this.newPolygon.Path.AddLine(Point.Ceiling(this.newPolygon.Path.PathPoints[this.newPolygon.Path.PathPoints.Length - 1]), toPoint);
                    this.lastX = e.X;
                    this.lastY = e.Y;
                }

                //마우스를 누른채로 이동하는 경우 Refresh
                canvas.Refresh();
            }
        }

        /// <summary>
        /// MouseUp에서 상태를 변경합니다.
        /// </summary>
        /// <param name="canvas">Canvas</param>
        /// <param name="e">MouseEventArgs</param>
        public override void OnMouseUp(EditCanvas canvas, MouseEventArgs e)
        {
            // Clearing the path in progress stops any later move from extending it once the stroke
            // has ended.
            this.newPolygon = null;
            base.OnMouseUp(canvas, e);
        }

        private static int count = 0;

        /// <summary>
        /// This is a squared pixel distance, so the real threshold is just over about 4.5 pixels.
        /// </summary>
        private const int MIN_DISTANCE = 20;
        private int lastX;
        private int lastY;
        private PathData newPolygon;

        private static EditTool tool;

        /// <summary>
        /// EditToolPolygon 클래스의 새 인스턴스를 초기화합니다.
        /// </summary>
        private EditToolPolygon()
        {
            // The cursor is built once from the embedded Pencil resource, and the polygon tool
            // applies it on every mouse move.
            base.Cursor = new Cursor(new MemoryStream(Resources.Pencil));
        }

        /// <summary>
        /// 단일 EditToolPolygon 인스턴스를 구합니다.
        /// </summary>
        public static EditTool Singleton
        {
            get
            {
                // Created on first use, after which every caller gets the same instance and
                // therefore shares its counter and cursor.
                if (tool == null)
                {
                    tool = new EditToolPolygon();
                }

                return tool;
            }
        }
    }
}
