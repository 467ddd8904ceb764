/*
 * Draws a freehand polygon cloud on the Canvas. Pressing starts a DrawPolygon from the press point
 * in the current time's list. Dragging adds a vertex each time the mouse has moved far enough from
 * the last one. On release the shape is kept only if it has at least three vertices. The points
 * list is reused across drawings and cleared on each press.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Visual.Core.Controls;

namespace Visual.Core.Data
{
    /// <summary>
    /// 누른 채로 끌어서 비정형(다각형) 구름을 그리는 도구입니다.
    /// </summary>
    internal class ToolPolygon : Tool
    {
        /// <summary>
        /// 새 꼭지점을 더하기 위한 최소 이동 거리의 제곱입니다(EditToolPolygon과 같은 값).
        /// </summary>
        private const int MinDistance = 20;

        private static ToolPolygon tool;

        private DrawPolygon newPolygon;
        private List<Point> points = new List<Point>();

        private ToolPolygon()
        {
        }

        /// <summary>
        /// 단일 ToolPolygon 인스턴스를 구합니다.
        /// </summary>
        public static Tool Singleton
        {
            get
            {
                if (tool == null)
                {
                    tool = new ToolPolygon();
                }

                return tool;
            }
        }

        public override void OnMouseDown(Canvas canvas, MouseEventArgs e)
        {
            canvas.AddItem();
            DrawObjectList list = canvas.CurrentItem;

            this.points.Clear();
            this.points.Add(e.Location);
            this.newPolygon = new DrawPolygon(this.points);
            list.UnSelectAll();
            list.Add(this.newPolygon);
            list.Select(this.newPolygon);

            canvas.Capture = true;
            canvas.Invalidate();
        }

        public override void OnMouseMove(Canvas canvas, MouseEventArgs e)
        {
            canvas.Cursor = Cursors.Cross;

            if (e.Button == MouseButtons.Left && this.newPolygon != null)
            {
                Point lastPoint = this.points[this.points.Count - 1];
                int dx = e.X - lastPoint.X;
                int dy = e.Y - lastPoint.Y;
                // Compares the squared distance with MinDistance, which avoids a square root. A
                // step of (3,3) gives 18 and is skipped, while (4,3) gives 25 and adds a vertex,
                // so new vertices are more than √20 ≈ 4.47 pixels apart.
                if (dx * dx + dy * dy > MinDistance)
                {
                    this.points.Add(e.Location);
                    // SetPoints is called after each addition so the shape follows the growing
                    // list.
                    this.newPolygon.SetPoints(this.points);
                    canvas.Invalidate();
                }
            }
        }

        public override void OnMouseUp(Canvas canvas, MouseEventArgs e)
        {
            if (this.newPolygon != null)
            {
                DrawObjectList list = canvas.CurrentItem;

                // 꼭지점이 셋보다 적으면 면이 없으므로 버립니다.
                if (this.points.Count < 3)
                {
                    // A click or a very short drag leaves only one or two vertices, so the shape
                    // is removed and the selection is emptied.
                    list.Remove(this.newPolygon);
                    list.Select(null);
                }
                else
                {
                    ShowSelected(list, this.newPolygon);
                }

                this.newPolygon = null;
            }

            base.OnMouseUp(canvas, e);
        }
    }
}
