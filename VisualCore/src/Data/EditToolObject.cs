using System.Diagnostics;
using System.Windows.Forms;
using Visual.Core.Controls;

namespace Visual.Core.Data
{
    /// <summary>
    /// 객체 편집 도구를 나타내는 클래스.
    /// </summary>
    internal abstract class EditToolObject : EditTool
    {
        protected EditToolObject()
        {
        }

        /// <summary>
        /// MouseDown시 상태를 변경합니다.
        /// </summary>
        /// <param name="canvas">Canvas</param>
        /// <param name="e">MouseEventArgs</param>
        public abstract void OnMouseDown(EditCanvas canvas, MouseEventArgs e);

        /// <summary>
        /// MouseMove시 상태를 변경합니다.
        /// </summary>
        /// <param name="canvas">Canvas</param>
        /// <param name="e">MouseEventArgs</param>
        public abstract void OnMouseMove(EditCanvas canvas, MouseEventArgs e);

        /// <summary>
        /// Canvas에 객체를 추가합니다.
        /// </summary>
        /// <param name="canvas">Canvas.</param>
        /// <param name="o">객체</param>
        protected void AddObject(EditCanvas canvas, EvmeNia.Core.PathData o)
        {
            // A null object would be added to the list and fail later when drawing, so it is
            // rejected here.
            Trace.Assert(o != null, "객체는 null일 수 없습니다.");

            //모두 선택을 해제한후 추가
            canvas.PathList.UnSelectAll();
            o.Selected = true;

            //추가
            canvas.AddItem(o);

            //캡쳐 변경후 강제 새로고침
            canvas.Capture = true;
            canvas.Invalidate();
        }

        /// <summary>
        /// MouseUp시 Pointer로 상태를 변경합니다.
        /// </summary>
        /// <param name="canvas">Canvas</param>
        /// <param name="e">MouseEventArgs</param>
        public virtual void OnMouseUp(EditCanvas canvas, MouseEventArgs e)
        {
            //pointer로 변경
            canvas.ActiveTool = EditToolPointer.Singleton;

            //캡쳐 해제 및 강제 새로고침
            canvas.Capture = false;
            canvas.Invalidate();
        }

        /// <summary>
        /// Each concrete tool sets this once in its constructor; OnMouseMove applies it to the
        /// canvas.
        /// </summary>
        protected Cursor Cursor
        {
            get { return cursor; }
            set { cursor = value; }
        }

        private Cursor cursor;
    }
}
