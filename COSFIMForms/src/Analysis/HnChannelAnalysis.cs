/*
 * Loads one channel's series from a PLT result file and binds it to a spreadsheet sheet. The file
 * name depends on the scenario index, and the analysis name selects the entry to read.
 */
using COSFIM.IO;
using FarPoint.Win.Spread;

namespace COSFIM.Forms.Analysis
{
    class HnChannelAnalysis : BaseAnalysis
    {
        public HnChannelAnalysis(COSFIM.Data.BaseOptionData data, string name)
            : base(data, name)
        {

        }

        //PLT
        public override void DataBinding(SheetView sheet, string dssIndex)
        {
            string path;

            // The index "00" maps to "MF.PLT". Any other index, such as "03", maps to "MF_03.PLT"
            // under FileHeadPath.
            if (dssIndex != "00")
                path = CurrentData.FileHeadPath + "MF" + "_" + dssIndex + ".PLT";
            else
                path = CurrentData.FileHeadPath + "MF.PLT";

            // When the file is missing, the method returns and leaves the sheet untouched.
            if (!System.IO.File.Exists(path))
                return;

            PltReader reader = new PltReader(path, CurrentData.CurrentTime.Year);

            // The name must be one prefix character followed by an integer. For "C3", Substring(1)
            // gives "3", which becomes entry 2 of reader[1]; a non-numeric suffix makes int.Parse
            // throw.
            PltData data = reader[1][int.Parse(this.Name.Substring(1)) - 1];

            SetData(sheet, data);
        }
    }
}
