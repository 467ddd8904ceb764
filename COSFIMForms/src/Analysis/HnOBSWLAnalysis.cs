/*
 * Fills a spreadsheet sheet with one series read from a PLT result file. The BLC file gives a
 * channel number for this object's name, and that number picks the column.
 */
using System.IO;
using COSFIM.Data;
using COSFIM.IO;
using FarPoint.Win.Spread;

namespace COSFIM.Forms.Analysis
{
    internal class HnOBSWLAnalysis : BaseAnalysis
    {
        public HnOBSWLAnalysis(BaseOptionData data,  string name)
            : base(data, name)
        {
        }

        public override void DataBinding(SheetView sheet, string dssIndex)
        {
            string pltPath;
            // "00" selects MF.PLT; any other index, such as "02", selects MF_02.PLT.
            if (dssIndex != "00")
            {
                pltPath = this.CurrentData.FileHeadPath + "MF_"+dssIndex+".PLT";
            }
            else
            {
                pltPath = this.CurrentData.FileHeadPath + "MF.PLT";
            }

            if (!File.Exists(pltPath))
            {
                return;
            }

            PltReader reader = new PltReader(pltPath, CurrentData.CurrentTime.Year);
            BLCReader blcReader = new BLCReader(string.Format("{0}{1}MF.BLC", "C:\\COSFIM\\blc\\", CurrentData.FileCode),CurrentData is HOptionData);

           
            // Channel numbers start at 1, so channel 3 reads index 2 of reader[1].
            var data = reader[1][blcReader.GetWLSTNChannelNumber(Name) - 1];
            this.SetData(sheet, data);
        }
    }
}
