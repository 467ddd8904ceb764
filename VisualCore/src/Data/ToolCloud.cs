/*
 * Creates a round cloud shape on the Canvas. Pressing adds a tiny DrawCloud to the current time's
 * list and selects it, and dragging stretches it between the press point and the mouse. On release
 * the shape keeps its size, unless the drag was under 5 pixels in either direction; then it
 * becomes a DefaultSize square centred on the press point. The base OnMouseUp then switches the
 * canvas back to ToolPointer.
 */
using System.Drawing;
using System.Windows.Forms;
using Visual.Core.Controls;

namespace Visual.Core.Data
{
    /// <summary>
    /// 끌어서 원형 구름을 그리는 도구입니다. 끌지 않고 누르기만 하면 60×60 크기의 구름을 만듭니다.
    /// </summary>
    internal class ToolCloud : Tool
    {
        private const int DefaultSize = 60;

        private static ToolCloud tool;

        private DrawCloud newCloud;
        private Point start;

        private ToolCloud()
        {
        }

        /// <summary>
        /// 단일 ToolCloud 인스턴스를 구합니다.
        /// </summary>
        public static Tool Singleton
        {
            get
            {
                if (tool == null)
                {
                    tool = new ToolCloud();
                }

                return tool;
            }
        }

        public override void OnMouseDown(Canvas canvas, MouseEventArgs e)
        {
            // 현재 시간에 목록이 없으면 만듭니다.
            canvas.AddItem();
            DrawObjectList list = canvas.CurrentItem;

            this.start = e.Location;
            // Starts at 1×1 at the press point until the first move gives it real bounds.
            this.newCloud = new DrawCloud(new Rectangle(e.Location, new Size(1, 1)));
            list.UnSelectAll();
            list.Add(this.newCloud);
            list.Select(this.newCloud);

            canvas.Capture = true;
            canvas.Invalidate();
        }

        public override void OnMouseMove(Canvas canvas, MouseEventArgs e)
        {
            canvas.Cursor = Cursors.Cross;

            if (e.Button == MouseButtons.Left && this.newCloud != null)
            {
                this.newCloud.Bounds = NormalizedHelper.Rectangle(this.start, e.Location);
                canvas.Invalidate();
            }
        }

        public override void OnMouseUp(Canvas canvas, MouseEventArgs e)
        {
            if (this.newCloud != null)
            {
                if (this.newCloud.Size.Width < 5 || this.newCloud.Size.Height < 5)
                {
                    // For example, a press at (200,100) with a tiny drag gives bounds
                    // (170,70,60,60).
                    this.newCloud.Bounds = new Rectangle(this.start.X - DefaultSize / 2, this.start.Y - DefaultSize / 2, DefaultSize, DefaultSize);
                }

                ShowSelected(canvas.CurrentItem, this.newCloud);
                // Cleared so that a move or release without a preceding press does nothing.
                this.newCloud = null;
            }

            base.OnMouseUp(canvas, e);
        }
    }
}
