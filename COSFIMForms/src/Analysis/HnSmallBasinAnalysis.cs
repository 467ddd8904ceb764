/*
 * Fills a spreadsheet from one record of a PLT file chosen by the DSS index. The file name is
 * "MF.PLT" for index "00" and "MF_<index>.PLT" otherwise, and nothing is bound when that file is
 * absent.
 */
using FarPoint.Win.Spread;
using System.IO;

namespace COSFIM.Forms.Analysis
{
    class HnSmallBasinAnalysis : BaseAnalysis
    {
        public HnSmallBasinAnalysis(Data.BaseOptionData data, string name)
            : base(data, name)
        {
        }

        public override void DataBinding(SheetView sheet, string dssIndex)
        {
            string pltPath;

            if (dssIndex != "00")
            {
                pltPath = CurrentData.FileHeadPath + "MF_" + dssIndex + ".PLT";
            }
            else
            {
                pltPath = CurrentData.FileHeadPath + "MF.PLT";
            }

            if (!File.Exists(pltPath))
                return;

            
            IO.PltReader pltReader = new IO.PltReader(pltPath, CurrentData.CurrentTime.Year);
            // The record index is the numeric Name minus one, so Name "3" reads index 2. A
            // non-numeric Name makes int.Parse throw.
            IO.PltData pltData = pltReader[0][int.Parse(Name) - 1];
            SetData(sheet, pltData);
        }
    }
}
