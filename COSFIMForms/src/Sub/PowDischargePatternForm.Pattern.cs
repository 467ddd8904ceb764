/*
 * Fills the form's pattern grid from the selected power dam's discharge pattern and keeps its time
 * column in step. PatternDataBinding sizes the grid to one row more than the operation step count
 * and puts a start date in row 0. It then writes, for each step, a running end time, a duration,
 * the generation and spill volumes and their total. AddDateTime rebuilds only the time column,
 * starting from either the current or the start date. The indexer setter stores the incoming data
 * object as the river model and rebinds; all code reads river and powDamIndex, so both must be set
 * before binding.
 */
using System;
using DRARODOR.Forms;
using DRARODOR.Component;
using DRARODOR.Data;
using DRARODOR.Controls;
using COSFIM.Controls;
using COSFIM.Data;

namespace COSFIM.Forms.Sub
{
    internal partial class PowDischargePatternForm : BaseForm
    {
        /// <summary>
        /// Row i of the grid (i from 1) shows step i - 1 of the pattern lists. Every per-outlet
        /// list is indexed by the SelectOperation count, so each list must hold at least that many
        /// entries.
        /// </summary>
        private void PatternDataBinding()
        {
            // Any exception is passed to TraceWriter and the remaining steps are skipped, so a
            // failure can leave the grid half filled and the alignment unset.
            try
            {
                // The extra row is the anchor row holding the start date. For example, three
                // operation steps give four rows: row 0 for the start and rows 1 to 3 for the
                // steps.
                sprDamStockPattern.ActiveSheet.RowCount = river.HData.PowerDam[powDamIndex].DamPattern.SelectOperation.Count + 1;
                // The spinner shows the step count without the anchor row, so three steps display
                // "3" while the grid has four rows.
                numericUpDown.Text = (river.HData.PowerDam[powDamIndex].DamPattern.SelectOperation.Count).ToString();

                // The anchor row gets a blank label so it is not numbered like the step rows below
                // it.
                sprDamStockPattern.ActiveSheet.Rows[0].Label = " ";

                // The anchor starts at midnight of the current time's date, so every later row's
                // time is midnight plus the summed durations.
                sprDamStockPattern.ActiveSheet.Cells[0, 0].Value = this.river.HData.CurrentTime.Date;
                // The rest of the anchor row is blanked with a space in columns 1 to 23; column 24
                // is left untouched.
                sprDamStockPattern.ActiveSheet.Cells[0, 1].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 2].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 3].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 4].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 5].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 6].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 7].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 8].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 9].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 10].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 11].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 12].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 13].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 14].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 15].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 16].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 17].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 18].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 19].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 20].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 21].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 22].Value = " ";
                sprDamStockPattern.ActiveSheet.Cells[0, 23].Value = " ";

                // One date cell type instance is shared by all time cells in the loop; a custom
                // two-digit-year pattern with 24-hour time is used and the drop-down picker is
                // hidden.
                FarPoint.Win.Spread.CellType.DateTimeCellType dateType = new FarPoint.Win.Spread.CellType.DateTimeCellType();
                dateType.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
                dateType.DropDownButton = false;
                dateType.UserDefinedFormat = "yy/MM/dd HH:mm";
                // The two number cell types come from the shared Sheet helper with different
                // arguments; spillType is applied only to column 2 and generateType to every other
                // numeric column.
                FarPoint.Win.Spread.CellType.NumberCellType generateType = DRARODOR.Component.Sheet.NumberCellType(1);
                FarPoint.Win.Spread.CellType.NumberCellType spillType = DRARODOR.Component.Sheet.NumberCellType(0);

                // Each row's time depends on the row above, so the rows must be filled top to
                // bottom.
                for (int i = 1; i < sprDamStockPattern.ActiveSheet.RowCount; i++)
                {
                    if (i > 0)
                    {
                        // Step rows are labelled 1, 2, 3 and so on, matching the count shown in
                        // the spinner.
                        sprDamStockPattern.ActiveSheet.Rows[i].Label = (i).ToString();
                    }

                    // The previous row's time is read back from the grid cell, not from the model,
                    // which is why the anchor in row 0 must already be set.
                    DateTime temDatetime = Convert.ToDateTime(sprDamStockPattern.ActiveSheet.Cells[i - 1, 0].Value);

                    // The end time is the previous time plus this step's duration in hours. For
                    // example, durations of 6 and 12 from midnight give 06:00 in row 1 and 18:00
                    // in row 2.
                    sprDamStockPattern.ActiveSheet.Cells[i, 0].Value = temDatetime.AddHours(river.HData.PowerDam[powDamIndex].DamPattern.SelectOperation[i - 1].ContinuanceTime);
                    sprDamStockPattern.ActiveSheet.Cells[i, 0].CellType = dateType;

                    // Column 1 shows the generation step's own duration, while the time in column
                    // 0 is built from the SelectOperation durations.
                    sprDamStockPattern.ActiveSheet.Cells[i, 1].Value = river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[i - 1].ContinuanceTime;
                    sprDamStockPattern.ActiveSheet.Cells[i, 1].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 2].Value = river.HData.PowerDam[powDamIndex].DamPattern.SelectOperation[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 2].CellType = spillType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 3].Value = river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 3].CellType = generateType;
                    // Columns 4 to 23 hold spill outlets 1 to 20 in order, so spill outlet n is in
                    // column n + 3.
                    sprDamStockPattern.ActiveSheet.Cells[i, 4].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 4].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 5].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 5].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 6].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 6].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 7].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 7].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 8].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 8].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 9].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 9].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 10].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 10].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 11].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 11].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 12].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 12].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 13].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 13].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 14].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 14].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 15].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 15].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 16].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 16].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 17].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 17].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 18].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 18].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 19].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 19].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 20].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 20].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 21].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 21].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 22].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 22].CellType = generateType;
                    sprDamStockPattern.ActiveSheet.Cells[i, 23].Value = river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 23].CellType = generateType;
                    // Column 24 is the row total: the generation volume plus all twenty spill
                    // volumes. For example, a generation of 30 with only outlet 1 at 10 shows 40.
                    // Column 2 is not part of the sum.
                    sprDamStockPattern.ActiveSheet.Cells[i, 24].Value = river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[i - 1].UseWaterValume
                                                                      + river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[i - 1].UseWaterValume;
                    sprDamStockPattern.ActiveSheet.Cells[i, 24].CellType = generateType;
                }

                // The loop count comes from the column count of the other grid, sprDamStock, and
                // each count is used as an index into PowerDam, so that grid needs no more columns
                // than there are dams.
                for (int i = 0; i < sprDamStock.ActiveSheet.ColumnCount; i++)
                {
                    // A dam's pattern is marked accepted when it has more than one generation
                    // step, or a single step with a volume above zero. Otherwise IsAccept is left
                    // as it was, never reset to false.
                    if (river.HData.PowerDam[i].DamPattern.GenerationQ.Count > 1)
                    {
                        this.river.HData.PowerDam[i].DamPattern.IsAccept = true;
                    }
                    else if (river.HData.PowerDam[i].DamPattern.GenerationQ[0].UseWaterValume > 0)
                    {
                        this.river.HData.PowerDam[i].DamPattern.IsAccept = true;
                    }
                }

                // All grid columns are centred both ways, including the time and total columns.
                foreach (FarPoint.Win.Spread.Column col in sprDamStockPattern.ActiveSheet.Columns)
                {
                    col.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                    col.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        /// <summary>
        /// Rebuilds only the time column. A true check starts from the current date and false
        /// starts from the simulation start date, both at midnight. The other columns are left as
        /// they are.
        /// </summary>
        private void AddDateTime(bool check)
        {
            if (check)
            {
                // Only the date part is kept, so the anchor time is midnight whatever the time of
                // day.
                sprDamStockPattern.ActiveSheet.Cells[0, 0].Value = this.river.HData.CurrentTime.Date;
            }
            else
            {
                sprDamStockPattern.ActiveSheet.Cells[0, 0].Value = this.river.HData.StartTime.Date;
            }

            FarPoint.Win.Spread.CellType.DateTimeCellType dateType = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            dateType.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
            dateType.DropDownButton = false;
            dateType.UserDefinedFormat = "yy/MM/dd HH:mm";
            // Unlike PatternDataBinding, the anchor cell itself also gets the date cell type here,
            // so it shows in the same format as the step rows.
            sprDamStockPattern.ActiveSheet.Cells[0, 0].CellType = dateType;

            // The row count is taken from the grid, so PatternDataBinding must run first to size
            // it. The chain is then rebuilt top to bottom as before.
            for (int i = 1; i < sprDamStockPattern.ActiveSheet.RowCount; i++)
            {
                DateTime temDatetime = Convert.ToDateTime(sprDamStockPattern.ActiveSheet.Cells[i - 1, 0].Value);
                // Durations here come from GenerationQ, not SelectOperation as in
                // PatternDataBinding, so the two methods give the same times only when both lists
                // hold the same ContinuanceTime values.
                sprDamStockPattern.ActiveSheet.Cells[i, 0].Value = temDatetime.AddHours(river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[i - 1].ContinuanceTime);
                sprDamStockPattern.ActiveSheet.Cells[i, 0].CellType = dateType;
            }
        }

        /// <summary>
        /// Index access is handed to the base form. Setting a value also rebinds the form to it.
        /// </summary>
        public override IDataObject this[int index]
        {
            get
            {
                // Reading returns what the base class stores; no river field is involved.
                return base[index];
            }
            set
            {
                try
                {
                    // The base copy is stored first, then the same object is kept as the river
                    // model.
                    base[index] = value;
                    // With "as", a value that is not a River leaves river null instead of
                    // throwing; any later binding step that reads river would then fail and land
                    // in the catch below.
                    this.river = value as River;

                    // DataBinding runs only after river is set, so the binding reads the new model
                    // and not the previous one.
                    this.DataBinding();
                }
                catch (Exception e)
                {
                    // Exceptions from storing or binding are logged and not rethrown, so the
                    // caller of the setter never sees a binding failure.
                    this.TraceWriter(e);
                }
            }
        }
    }
}
