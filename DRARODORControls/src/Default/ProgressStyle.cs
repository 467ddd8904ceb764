/*
 * Two progress style values: Dashed and Solid.
 */
namespace DRARODOR.Controls.Default
{
    public enum ProgressStyle
    {
        Dashed,
        Solid
    }
}
