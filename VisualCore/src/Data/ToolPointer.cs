/*
 * Selects, moves and resizes shapes in the current time's DrawObjectList on the Canvas, or selects
 * them with a rectangle. OnMouseDown hit-tests the shapes and stores the outcome in mode and
 * target. With a button held, OnMouseMove acts on that mode; with no button, it only picks the
 * hover cursor. OnMouseUp finishes the gesture, announces the selection again through ShowSelected
 * and resets the state. The start and last fields carry the press point and the previous mouse
 * point between events.
 */
using System.Drawing;
using System.Windows.Forms;
using Visual.Core.Controls;

namespace Visual.Core.Data
{
    /// <summary>
    /// 도형을 선택하고, 끌어서 옮기거나 손잡이로 크기를 바꾸는 도구입니다.
    /// 빈 곳을 끌면 사각형 안의 도형을 모두 선택합니다.
    /// </summary>
    internal class ToolPointer : Tool
    {
        /// <summary>
        /// Move drags every selected shape, Size drags the handle of target, and Net draws the
        /// selection rectangle. None is held only between gestures.
        /// </summary>
        private enum Mode
        {
            None,
            Move,
            Size,
            Net
        }

        private static ToolPointer tool;

        private Mode mode = Mode.None;
        private Point start;
        private Point last;
        private DrawObject target;

        private ToolPointer()
        {
        }

        /// <summary>
        /// 단일 ToolPointer 인스턴스를 구합니다.
        /// </summary>
        public static Tool Singleton
        {
            get
            {
                if (tool == null)
                {
                    tool = new ToolPointer();
                }

                return tool;
            }
        }

        public override void OnMouseDown(Canvas canvas, MouseEventArgs e)
        {
            this.start = e.Location;
            this.last = e.Location;
            this.target = null;
            // Net is the default and is kept only when no shape is hit, including when the current
            // time has no list.
            this.mode = Mode.Net;

            DrawObjectList list = canvas.CurrentItem;
            if (list != null)
            {
                // 나중에 그린(위에 보이는) 도형부터 찾습니다.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    int hit = list[i].HitTest(e.Location);
                    if (hit > -1)
                    {
                        this.target = list[i];
                        // A HitTest result of 1 means the resize handle, and any other
                        // non-negative value means the body; -1 means a miss.
                        this.mode = (hit == 1) ? Mode.Size : Mode.Move;
                        break;
                    }
                }

                // A miss clears the selection. A hit on an unselected shape makes it the only
                // selection, while a hit on a selected one keeps the multi-selection so the group
                // can move together.
                if (this.target == null)
                {
                    list.UnSelectAll();
                    list.Select(null);
                }
                else if (!this.target.Selected)
                {
                    list.UnSelectAll();
                    list.Select(this.target);
                }
            }

            if (this.mode == Mode.Net)
            {
                canvas.NetRectangle = new Rectangle(e.Location, Size.Empty);
                canvas.DrawNetRectangle = true;
            }

            canvas.Capture = true;
            canvas.Invalidate();
        }

        public override void OnMouseMove(Canvas canvas, MouseEventArgs e)
        {
            DrawObjectList list = canvas.CurrentItem;

            if (e.Button == MouseButtons.None)
            {
                canvas.Cursor = Cursors.Default;
                if (list != null)
                {
                    foreach (DrawObject item in list)
                    {
                        int hit = item.HitTest(e.Location);
                        // The handle cursor wins at once. A body hit sets SizeAll but keeps
                        // looking, in case a later shape has its handle under the mouse.
                        if (hit == 1)
                        {
                            canvas.Cursor = Cursors.SizeNWSE;
                            break;
                        }
                        else if (hit == 0)
                        {
                            canvas.Cursor = Cursors.SizeAll;
                        }
                    }
                }

                return;
            }

            switch (this.mode)
            {
                case Mode.Move:
                    foreach (DrawObject item in list)
                    {
                        if (item.Selected)
                        {
                            // Moves by the step since the previous event, so the steps add up to
                            // the total drag.
                            item.Move(e.X - this.last.X, e.Y - this.last.Y);
                        }
                    }
                    break;

                case Mode.Size:
                    // Size is measured from the shape's fixed top-left corner to the mouse, at
                    // least 1 in each direction. A location of (100,50) and a mouse at (90,70)
                    // give 1×20.
                    this.target.Size = new Size(System.Math.Max(1, e.X - this.target.Location.X), System.Math.Max(1, e.Y - this.target.Location.Y));
                    break;

                case Mode.Net:
                    canvas.NetRectangle = NormalizedHelper.Rectangle(this.start, e.Location);
                    break;
            }

            this.last = e.Location;
            canvas.Invalidate();
        }

        public override void OnMouseUp(Canvas canvas, MouseEventArgs e)
        {
            DrawObjectList list = canvas.CurrentItem;

            if (this.mode == Mode.Net)
            {
                canvas.DrawNetRectangle = false;
                if (list != null)
                {
                    DrawObject selected = null;
                    foreach (DrawObject item in list)
                    {
                        if (item.Bounds.IntersectsWith(canvas.NetRectangle))
                        {
                            item.Selected = true;
                            selected = item;
                        }
                    }

                    // All intersecting shapes get Selected, but only the last one in list order is
                    // passed to ShowSelected.
                    if (selected != null)
                    {
                        ShowSelected(list, selected);
                    }
                }
            }
            else if (this.target != null && list != null)
            {
                ShowSelected(list, this.target);
            }

            this.mode = Mode.None;
            this.target = null;
            base.OnMouseUp(canvas, e);
        }
    }
}
