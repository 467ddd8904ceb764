/*
 * Infinite plus four direction values, LeftToRight through TopToBottom.
 */
namespace DRARODOR.Controls.Default
{
    public enum ProgressDisplayStyle
    {
        Infinite,
        LeftToRight,
        RightToLeft,
        BottomToTop,
        TopToBottom
    }
}
