/*
 * Four caption modes: None, Percent, Value and Custom.
 */
namespace DRARODOR.Controls.Default
{
    public enum ProgressCaptionMode
    {
        None,
        Percent,
        Value,
        Custom
    }
}
