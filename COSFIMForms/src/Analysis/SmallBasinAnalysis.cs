/*
 * Loads one small basin's record from a PLT results file into a sheet. The file is chosen by
 * scenario index, a missing file is skipped quietly, and the basin number is this analysis's name.
 */
using System;
using System.IO;

using FarPoint.Win.Spread;

using COSFIM.IO;
using COSFIM.Data;

namespace COSFIM.Forms.Analysis
{
    class SmallBasinAnalysis : BaseAnalysis
    {
        public SmallBasinAnalysis(BaseOptionData data, string name) : base(data, name)
        {
        }

        public override void DataBinding(SheetView sheet, string dssIndex)
        {
            String pltFileName;
            if (dssIndex != "00")
            {
                pltFileName = CurrentData.FileHeadPath + @"MF_" + dssIndex + ".PLT";
            }
            else
            {
                pltFileName = CurrentData.FileHeadPath + @"MF.PLT";
            }

            if (!File.Exists(pltFileName))
                return;
            
            PltReader reader = new PltReader(pltFileName, CurrentData.CurrentTime.Year);
            // The whole name must parse as an integer: "5" reads entry 4 of group 0, and a
            // non-numeric name makes Convert.ToInt32 throw.
            PltData pltData = reader[0][Convert.ToInt32(Name) - 1];
            SetData(sheet, pltData);
        }
    }
}
