/*
 * Lets the user pick watershed boundaries on an EditCanvas and drag them, or drag a rectangle over
 * empty space to select every boundary it touches. OnMouseDown hit-tests the paths and records the
 * choice in the moving flag. OnMouseMove then either translates the selected paths or stretches
 * canvas.NetRectangle. OnMouseUp applies the rectangle selection and hands off to the base class.
 * The press point and the previous mouse point are kept between events, so the handlers rely on
 * being called in down, move, up order.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using EvmeNia.Core;
using PathData = EvmeNia.Core.PathData;
using Visual.Core.Controls;

namespace Visual.Core.Data
{
    /// <summary>
    /// 유역을 선택하고 끌어서 옮기는 도구입니다. 빈 곳을 끌면 사각형에 걸치는 유역을 모두 선택합니다.
    /// </summary>
    internal class EditToolPointer : EditToolObject
    {
        /// <summary>
        /// Created lazily by Singleton. Every caller gets this one object, so the drag state fields
        /// below are shared too.
        /// </summary>
        private static EditTool tool;

        private bool moving;
        private Point start;
        private Point last;

        private EditToolPointer()
        {
            base.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 단일 EditToolPointer 인스턴스를 구합니다.
        /// </summary>
        public static EditTool Singleton
        {
            get
            {
                if (tool == null)
                {
                    tool = new EditToolPointer();
                }

                return tool;
            }
        }

        public override void OnMouseDown(EditCanvas canvas, MouseEventArgs e)
        {
            this.start = e.Location;
            this.last = e.Location;

            PathData hit = null;
            // Searches from the end of the list backwards, so the path drawn on top wins when
            // boundaries overlap.
            for (int i = canvas.PathList.Count - 1; i >= 0; i--)
            {
                if (canvas.PathList[i].Path.IsVisible(e.Location))
                {
                    hit = canvas.PathList[i];
                    break;
                }
            }

            if (hit != null)
            {
                // A hit on an already selected path keeps the whole selection, so dragging moves
                // every selected path together. A hit on an unselected path replaces the
                // selection.
                if (!hit.Selected)
                {
                    canvas.PathList.UnSelectAll();
                    hit.Selected = true;
                }

                canvas.PathList.Current = hit;
                this.moving = true;
            }
            else
            {
                canvas.PathList.UnSelectAll();
                canvas.NetRectangle = new Rectangle(e.Location, Size.Empty);
                canvas.DrawNetRectangle = true;
                this.moving = false;
            }

            canvas.Capture = true;
            canvas.Invalidate();
        }

        public override void OnMouseMove(EditCanvas canvas, MouseEventArgs e)
        {
            canvas.Cursor = this.Cursor;

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (this.moving)
            {
                using (Matrix move = new Matrix())
                {
                    // Translates by the step since the previous event, not since the press. With
                    // last at (10,10) and the mouse at (13,8), each selected path moves by (3,-2),
                    // and GraphicsPath.Transform changes the path in place.
                    move.Translate(e.X - this.last.X, e.Y - this.last.Y);
                    foreach (PathData item in canvas.PathList)
                    {
                        if (item.Selected)
                        {
                            item.Path.Transform(move);
                        }
                    }
                }
            }
            else if (canvas.DrawNetRectangle)
            {
                canvas.NetRectangle = NormalizedHelper.Rectangle(this.start, e.Location);
            }

            this.last = e.Location;
            canvas.Invalidate();
        }

        public override void OnMouseUp(EditCanvas canvas, MouseEventArgs e)
        {
            if (canvas.DrawNetRectangle)
            {
                canvas.DrawNetRectangle = false;
                foreach (PathData item in canvas.PathList)
                {
                    // Path bounds are floating point, and Rectangle.Ceiling turns them into an
                    // integer rectangle for the test. Current ends on the last intersecting path
                    // in list order.
                    if (canvas.NetRectangle.IntersectsWith(Rectangle.Ceiling(item.Path.GetBounds())))
                    {
                        item.Selected = true;
                        canvas.PathList.Current = item;
                    }
                }
            }

            this.moving = false;
            base.OnMouseUp(canvas, e);
        }
    }
}
