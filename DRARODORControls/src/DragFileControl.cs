/*
 * User control that treats every drag as a copy, overriding any Effect set by DragEnter handlers.
 */
namespace DRARODOR.Controls
{
    using System.Windows.Forms;

    public class DragFileControl : UserControl
    {
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
            drgevent.Effect = DragDropEffects.Copy;
        }
    }
}
