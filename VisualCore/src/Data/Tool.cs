using System.Windows.Forms;
using Visual.Core.Controls;

namespace Visual.Core.Data
{
    /// <summary>
    /// 구름 편집 화면(Canvas)의 마우스 도구입니다.
    /// </summary>
    internal abstract class Tool
    {
        public abstract void OnMouseDown(Canvas canvas, MouseEventArgs e);

        public abstract void OnMouseMove(Canvas canvas, MouseEventArgs e);

        /// <summary>
        /// 마우스를 놓으면 포인터 도구로 돌아갑니다.
        /// </summary>
        public virtual void OnMouseUp(Canvas canvas, MouseEventArgs e)
        {
            canvas.ActiveTool = ToolPointer.Singleton;
            canvas.Capture = false;
            canvas.Invalidate();
        }

        /// <summary>
        /// 속성 창이 바뀐 위치와 크기를 다시 읽도록, 선택을 한 번 비웠다가 다시 알립니다.
        /// </summary>
        protected static void ShowSelected(DrawObjectList list, DrawObject item)
        {
            list.Select(null);
            list.Select(item);
        }
    }
}
