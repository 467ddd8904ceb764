using System.IO;

using DRARODOR;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;
using DRARODOR.Forms;

using COSFIM.Data;
using COSFIM.IO;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace COSFIM.Forms.Analysis
{
    /// <summary>
    /// 통제소 수문자료 상황실 운영체계 개발
    /// 채널운영관리시스템폼 클래스입니다.
    /// </summary>
    internal class ChannelAnalysis : BaseAnalysis
    {
        /// <summary>
        /// 통제소 수문자료 상황실 운영체계 개발 채널운영관리시스템폼 클래스 생성자 입니다.
        /// </summary>
        public ChannelAnalysis(BaseOptionData data, string name)
            : base(data, name)
        {

        }
        /// <summary>
        /// 데이터를 SheetView에 바인드 합니다.
        /// </summary>
        public override void DataBinding(SheetView sheet, string dssIndex)
        {
            // Only OptionData carries the settings this grid needs, so any other option type
            // leaves the sheet unchanged.
            if (!(this.CurrentData is OptionData))
                return;
          
            string plt;
            // Index "00" means the base run and reads MF.PLT; any other index such as "03" reads
            // MF_03.PLT.
            if (dssIndex != "00")
                plt = this.CurrentData.FileHeadPath + @"MF_" + dssIndex + @".PLT";
            else
                plt = this.CurrentData.FileHeadPath + @"MF.PLT";

            if (!File.Exists(plt))
                return;

            PltReader read = new PltReader(plt, this.CurrentData.CurrentTime.Year);

            // Name is parsed as a 1-based channel number, so "2" takes entry 1 of plot section 1;
            // a non-numeric name throws here.
            PltData data = read[1][int.Parse(this.Name) - 1];

            this.SetData(sheet, data);
        }
    }
}
