/*
 * Writes each edited dam-stock grid cell back into the loaded river data, where the cell's column
 * picks the power dam and its row picks which value is set.
 */
using System;
using System.Windows.Forms;

using DRARODOR.Component;
using COSFIM.Data;
using COSFIM.Controls;
using FarPoint.Win.Spread;

namespace COSFIM.Forms.Sub
{
    internal partial class PowDischargePatternForm : DRARODOR.Forms.BaseForm
    {
        private void sprDamStock_CellChanged(object sender, SheetViewEventArgs e)
        {
            try
            {
                // Edits made before a river is loaded are ignored, since there is no dam data to
                // write into.
                if (river == null) return;
                // A row or column of -1 does not name a single cell, so nothing is written.
                if (e.Row == -1 || e.Column == -1) return;
                // An empty cell converts to 0, while text that is not a number throws and is
                // traced below.
                double v = Convert.ToDouble(this.sprDamStock.ActiveSheet.Cells[e.Row, e.Column].Value);

                #region 입력값에 따른 계산식

                // Row 6 has no case, so edits there leave the dam unchanged; for example, row 7 in
                // column 2 sets PowerDam[2].Line1.
                switch (e.Row)
                {
                    case 0:
                        river.HData.PowerDam[e.Column].ArrivalHour = v;
                        break;
                    case 1:
                        river.HData.PowerDam[e.Column].ArrivalRate = v;
                        break;
                    case 2:
                        river.HData.PowerDam[e.Column].Max = v;
                        break;
                    case 3:
                        river.HData.PowerDam[e.Column].Up = v;
                        break;
                    case 4:
                        river.HData.PowerDam[e.Column].Always = v;
                        break;
                    case 5:
                        river.HData.PowerDam[e.Column].Down = v;
                        break;
                    case 7:
                        river.HData.PowerDam[e.Column].Line1 = v;
                        break;
                    case 8:
                        river.HData.PowerDam[e.Column].Line2 = v;
                        break;
                    case 9:
                        river.HData.PowerDam[e.Column].Line3 = v;
                        break;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Failures are only traced, so the dam keeps its previous value.
                base.TraceWriter(ex);
            }
        }
    }
}
