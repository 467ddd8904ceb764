/*
 * Loads one PLT result file for a DSS index and hands one of its series to the base class's
 * SetData, which fills the given sheet.
 */
using System.IO;

using FarPoint.Win.Spread;

using COSFIM.Data;
using COSFIM.IO;

namespace COSFIM.Forms.Analysis
{
    /// <summary>
    /// 저수지댐 관리분석
    /// </summary>
    class DamAnalysis : BaseAnalysis
    {
        #region 생성자 (public DamAnalysis(BaseOptionData data, string name) : base(data, name))
        /// <summary>
        /// Adds no state of its own; both arguments go straight to BaseAnalysis.
        /// </summary>
        public DamAnalysis(BaseOptionData data, string name) : base(data, name)
        {
        }
        #endregion

        #region 메서드 (public override void DataBinding(SheetView sheet, string dssIndex))

        #region DataBinding
        /// <summary>
        /// 데이터 바인딩
        /// </summary>
        /// <param name="sheet">데이터 뷰</param>
        /// <param name="dssIndex">DSS인덱스</param>
        public override void DataBinding(SheetView sheet, string dssIndex)
        {
            //파일명
            string path;
            // Index "00" maps to the plain MF.PLT under FileHeadPath, and any other index is
            // spliced into the name, so "03" gives MF_03.PLT. When that file is absent the method
            // returns and the sheet keeps whatever it already held.
            if (dssIndex != "00") path = this.CurrentData.FileHeadPath + "MF_" + dssIndex + ".PLT";
            else path = this.CurrentData.FileHeadPath + "MF.PLT";

            //파일이 존재하지 않는 경우..
            if (!File.Exists(path)) return;

            //PLT 리더 생성
            var reader = new PltReader(path, this.CurrentData.CurrentTime.Year);

            //PLT 데이터
            var data = reader[2][0];

            //세팅
            this.SetData(sheet, data);
        }
        #endregion

        #endregion
    }
}
