/*
 * Four button states: Inactive, Normal, MouseOver and Pushed.
 */
namespace DRARODOR.Controls.Default
{
    public enum BtnState
    {
        Inactive,
        Normal,
        MouseOver,
        Pushed
    }
}
