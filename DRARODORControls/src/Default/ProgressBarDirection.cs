/*
 * Two direction values for a progress bar: Horizontal and Vertical.
 */
namespace DRARODOR.Controls.Default
{
    public enum ProgressBarDirection
    {
        Horizontal,
        Vertical
    }
}
