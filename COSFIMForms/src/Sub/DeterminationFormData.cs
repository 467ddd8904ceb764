using Draw.Core;
using DRARODOR.Data;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// The value passed to a determination form: the drawing to place on the graph, plus the
    /// selected year.
    /// </summary>
    struct DeterminationFormData : IDataObject
    {
        /// <summary>
        /// 그래프 영역에 삽입될 그림 객체를 얻어옵니다.
        /// </summary>
        public Draw.Core.DrawObject DrawObject;

        /// <summary>
        /// 현재 설정된 년도를 얻어옵니다.
        /// </summary>
        public int Year;
    }
}
