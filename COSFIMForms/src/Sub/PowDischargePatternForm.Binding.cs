/*
 * Fills a grid with one column per power dam and keeps one dam's pattern lists sized to a numeric
 * up-down control. DataBinding writes each dam's settings into rows 0 to 9 of sprDamStock, with
 * row 6 a button whose label shows the dam's DamPattern.IsAccept flag. The up-down handler grows
 * or shrinks 22 parallel lists (SelectOperation, GenerationQ and SpillQ1 to SpillQ20) of the dam
 * at powDamIndex, and the reset handler empties them. After either handler edits the lists it
 * calls PatternDataBinding, and every handler sends exceptions to TraceWriter.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DRARODOR.Component;
using DRARODOR.Forms;
using COSFIM.Controls;
using COSFIM.Data;

namespace COSFIM.Forms.Sub
{
	internal partial class PowDischargePatternForm : BaseForm
	{

        #region DataBinding Method

        /// <summary>
        /// Rebuilds the dam grid from river.HData.PowerDam, one column for each entry. Column i is
        /// read from Dam[i], so the other handlers can treat powDamIndex as both the dam index and
        /// the grid column.
        /// </summary>
        private void DataBinding()
        {
            try
            {
                SuspendLayout();
                // Setting cell values below would raise CellChanged, so the handler is detached
                // here and attached again in the finally block. Because it is removed before it is
                // added, repeated calls leave exactly one subscription.
                sprDamStock_Sheet1.CellChanged -= sprDamStock_CellChanged;

                // The column count comes from DamArray.Length, while the loop below reads Dam[i]
                // for each column, so both must hold the same number of dams or the loop fails
                // partway and only TraceWriter sees it.
                sprDamStock.ActiveSheet.ColumnCount = river.HData.PowerDam.DamArray.Length;

                for (int i = 0; i < sprDamStock.ActiveSheet.ColumnCount; i++)
                {
                    // Column header row 0 carries the dam name; the data rows below use a fixed
                    // layout that any code reading the sheet must follow.
                    sprDamStock.ActiveSheet.SetColumnLabel(0, i, river.HData.PowerDam.Dam[i].Name);

                    // Rows 0 and 1 hold ArrivalHour and ArrivalRate.
                    sprDamStock.ActiveSheet.Cells[0, i].Value = river.HData.PowerDam.Dam[i].ArrivalHour;
                    sprDamStock.ActiveSheet.Cells[1, i].Value = river.HData.PowerDam.Dam[i].ArrivalRate;

                    // Rows 2 to 5 hold Max, Up, Always and Down in that order.
                    sprDamStock.ActiveSheet.Cells[2, i].Value = river.HData.PowerDam.Dam[i].Max;
                    sprDamStock.ActiveSheet.Cells[3, i].Value = river.HData.PowerDam.Dam[i].Up;
                    sprDamStock.ActiveSheet.Cells[4, i].Value = river.HData.PowerDam.Dam[i].Always;
                    sprDamStock.ActiveSheet.Cells[5, i].Value = river.HData.PowerDam.Dam[i].Down;

                    // Row 6 is a button cell rather than a value. Its label is one of two strings
                    // picked by DamPattern.IsAccept, and cmdInit_Click later casts this cell type
                    // back to ButtonCellType to change the label.
                    sprDamStock.ActiveSheet.Cells[6, i].CellType
                        = Sheet.ButtonCellType(river.HData.PowerDam.Dam[i].DamPattern.IsAccept ? "설정" : "미설정");

                    // Rows 7 to 9 hold Line1, Line2 and Line3.
                    sprDamStock.ActiveSheet.Cells[7, i].Value = river.HData.PowerDam.Dam[i].Line1;
                    sprDamStock.ActiveSheet.Cells[8, i].Value = river.HData.PowerDam.Dam[i].Line2;
                    sprDamStock.ActiveSheet.Cells[9, i].Value = river.HData.PowerDam.Dam[i].Line3;
                }

                // Alignment is set per column after all values are written, so new columns added
                // by the count change above are centred too.
                foreach (Column column in sprDamStock.ActiveSheet.Columns)
                {
                    column.HorizontalAlignment = CellHorizontalAlignment.Center;
                    column.VerticalAlignment = CellVerticalAlignment.Center;
                }
            }
            catch (Exception ex)
            {
                // A failure is only traced; the grid may be left partly filled, but the finally
                // block still restores the handler and layout.
                TraceWriter(ex);
            }
            finally
            {
                // Runs even after an exception, so CellChanged stays attached and the layout
                // suspended at the start is always resumed.
                sprDamStock_Sheet1.CellChanged += sprDamStock_CellChanged;
                ResumeLayout();
            }
        }

        #endregion

        #region Event Method

        /// <summary>
        /// Resizes the 22 pattern lists of the dam at powDamIndex to numericUpDown.Value steps,
        /// using GenerationQ.Count as the current size. Only GenerationQ is measured, so all 22
        /// lists must already have equal length or the others drift out of step. Three cases: grow
        /// by adding zero entries, drop by one from the end, or any other drop, which removes from
        /// index Value onward. When Value equals the count, the third branch's loop runs zero times
        /// and nothing changes.
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Without river there is no dam data to resize, so the handler returns without
                // calling PatternDataBinding.
                if (river == null)
                    return;

                // The decimal Value is compared directly with the int count; growth is the only
                // case where new entries are created.
                if (numericUpDown.Value > river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ.Count)
                {
                    // addCount is fixed once at the start, so the loop is not affected by the
                    // lists growing. With 3 steps and Value 5, addCount is 2 and each list gains
                    // two entries of (0, 0) at its end.
                    for (int i = 0, addCount = (int)numericUpDown.Value - river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ.Count; i < addCount; i++)
                    {
                        river.HData.PowerDam[powDamIndex].DamPattern.SelectOperation.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19.Add(new UseWaterVolumeContinuanceTime(0, 0));
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    }
                }
                else if ((numericUpDown.Value + 1) == river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ.Count)
                {
                    // Reached only when Value is exactly one less than the count, for example 8
                    // steps and Value 7. The last entry of each list is removed, leaving 7.
                    river.HData.PowerDam[powDamIndex].DamPattern.SelectOperation.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SelectOperation.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19.Count - 1);
                    river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20.RemoveAt(river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20.Count - 1);
                }
                else
                {
                    // For a larger drop, elements are removed at the fixed index Value while the
                    // lists shrink. With 8 steps and Value set to 3, i runs from 2 to 6, so five
                    // removals are made at index 3 and the first 3 elements are left.
                    for (int i = (int)numericUpDown.Value - 1, last = river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ.Count - 1; i < last; i++)
                    {
                        river.HData.PowerDam[powDamIndex].DamPattern.SelectOperation.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19.RemoveAt((int)numericUpDown.Value);
                        river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20.RemoveAt((int)numericUpDown.Value);
                    }
                }

                // Reached after every branch, including no change, so the pattern display is
                // redrawn from the resized lists.
                PatternDataBinding();
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        /// <summary>
        /// Resets the dam at powDamIndex: all 22 pattern lists are emptied, the pattern display is
        /// rebound, and the dam is marked not accepted. The numeric up-down is not changed here, so
        /// its value can differ from the now empty list lengths.
        /// </summary>
        private void cmdInit_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Every list that numericUpDown_ValueChanged resizes is cleared here too, so all
                // of them stay at equal length, zero.
                river.HData.PowerDam[powDamIndex].DamPattern.SelectOperation.Clear();

                river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19.Clear();
                river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20.Clear();
                // Rebinding happens before IsAccept is cleared, so PatternDataBinding sees the
                // empty lists while the flag still has its old value.
                PatternDataBinding();

                // The grid label is not bound to this flag, so the row 6 button text of column
                // powDamIndex is rewritten from it right after; the cast depends on DataBinding
                // having made that cell a ButtonCellType.
                river.HData.PowerDam[powDamIndex].DamPattern.IsAccept = false;

                ((ButtonCellType)sprDamStock.ActiveSheet.Cells[6, powDamIndex].CellType).Text
                    = river.HData.PowerDam[powDamIndex].DamPattern.IsAccept ? "설정" : "미설정";

                // Changing the button cell type's Text does not repaint the cell by itself, so the
                // grid is refreshed to show the new label.
                sprDamStock.Refresh();
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }
        #endregion

	}
}
