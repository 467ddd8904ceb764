/*
 * Binds one series from a PLT plot file to a spreadsheet sheet. DataBinding picks the file from
 * the DSS index under the current data's head path, reads it for the current year, and hands the
 * chosen series to SetData. When the file is missing, it returns and leaves the sheet untouched.
 */
using System.IO;
using COSFIM.Data;
using COSFIM.IO;

namespace COSFIM.Forms.Analysis
{
    internal class DamCloneAnalysis : BaseAnalysis
    {
        private readonly int index;

        public DamCloneAnalysis(BaseOptionData data, string name, int index)
            : base(data, name)
        {
            this.index = index;
        }
    
        #region BaseAnalysis 멤버

        public override void DataBinding(FarPoint.Win.Spread.SheetView sheet, string dssIndex)
        {
            string path;

            // Index "00" maps to MF.PLT, and any other index such as "03" maps to MF_03.PLT.
            if (dssIndex != "00")
            {
                path = CurrentData.FileHeadPath + "MF_" + dssIndex + ".PLT";
            }
            else
            {
                path = CurrentData.FileHeadPath + "MF.PLT";
            }

            if (!File.Exists(path))
            {
                return;
            }

            PltReader pReader = new PltReader(path, CurrentData.CurrentTime.Year);

            // Only the series of block 2 matching this clone's index is bound to the sheet.
            PltData pData = pReader[2][index];

            SetData(sheet, pData);
        }

        #endregion
    }
}
