/*
 * Declares the mouse down, move and up handlers an edit tool implements, each receiving the
 * EditCanvas it draws on.
 */
using System.Windows.Forms;
using Visual.Core.Controls;

namespace Visual.Core.Data
{
    /// <summary>
    /// 유역도 편집 화면(EditCanvas)의 마우스 도구입니다.
    /// </summary>
    public interface EditTool
    {
        void OnMouseDown(EditCanvas canvas, MouseEventArgs e);

        void OnMouseMove(EditCanvas canvas, MouseEventArgs e);

        void OnMouseUp(EditCanvas canvas, MouseEventArgs e);
    }
}
