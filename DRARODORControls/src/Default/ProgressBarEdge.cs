/*
 * Three edge values for a progress bar: None, Rectangle, Rounded.
 */
namespace DRARODOR.Controls.Default
{
    public enum ProgressBarEdge
    {
        None,
        Rectangle,
        Rounded
    }
}
