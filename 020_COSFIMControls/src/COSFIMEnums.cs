namespace COSFIM.Controls
{
    using System.Windows.Forms;

    /// <summary>
    /// The int argument carries the clicked station's value.
    /// </summary>
    public delegate void MiddleStationClickHandler(object sender, int e);

    /// <summary>
    /// Chooses which series part is shown.
    /// </summary>
    public enum SeriesVisibleType
    {
        Pre,
        Post,
        All
    }
}
