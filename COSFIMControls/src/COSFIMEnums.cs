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
        All,
        /// <summary>All 의 다른 이름 (COSFIMForms 의 GraphFormCollection 이 씁니다).</summary>
        Show = All,
        /// <summary>All 의 다른 이름 (COSFIMForms 의 GraphForm 이 씁니다).</summary>
        Draw = All
    }
}
