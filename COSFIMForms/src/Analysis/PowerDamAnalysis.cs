/*
 * Loads one dam's record from a PLT results file into a sheet. DataBinding picks the file by
 * scenario index, returns quietly if the file is missing, and takes the dam number from this
 * analysis's name before handing the record to SetData.
 */
using System;
using System.IO;

using COSFIM.Data;
using COSFIM.IO;
using FarPoint.Win.Spread;

namespace COSFIM.Forms.Analysis
{
    class PowerDamAnalysis : BaseAnalysis
    {
        public PowerDamAnalysis(BaseOptionData data, string name) : base(data, name)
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
            // Takes the text before the first space and drops its first character, then makes it
            // zero-based. For example, "P3 x" gives 3 - 1 = 2. A name with no space, or a
            // non-numeric part, makes this line throw.
            int damIndex = Convert.ToInt32(Name.Substring(0, Name.IndexOf(" ")).Substring(1)) - 1;
            PltData pltData = reader[1][damIndex];
            SetData(sheet, pltData);
        }
    }
}
