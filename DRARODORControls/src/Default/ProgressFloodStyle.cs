/*
 * Two flood style values: Standard and Horizontal.
 */
namespace DRARODOR.Controls.Default
{
    public enum ProgressFloodStyle
    {
        Standard,
        Horizontal
    }
}
