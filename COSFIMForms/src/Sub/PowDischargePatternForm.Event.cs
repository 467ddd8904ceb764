/*
 * Handles cell edits in the grid for one power dam's discharge pattern. It converts the edited
 * cell to a double, stores it in that dam's pattern inside river.HData according to the column,
 * rebuilds the row's total cell, and then recomputes the pattern's IsAccept status. The handler
 * shares state with the rest of the form through river, powDamIndex and the two spreads.
 * powDamIndex picks the dam in PowerDam and also the column of the overview grid sprDamStock,
 * whose row 6 button shows the status. The steps run in a fixed order: the old status is read
 * first, the value is written next, and the label and the conditional redraw of sprDamStock come
 * last. A duration edit also passes the dam's HPOBSOUT to AddDateTime.
 */
using System;
using System.Windows.Forms;
using COSFIM.Data;
using FarPoint.Win.Spread;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// 설   명 : 저수지 방류 패턴 입력 폼 이벤트 클래스.
    /// </summary>
    partial class PowDischargePatternForm : DRARODOR.Forms.BaseForm
    {
        #region ● 컨트롤( Control ) 이벤트

		#region ㆍ스프레드가 변경된 경우
		/// <summary>
		/// '스프레드 데이터 변경(CellChanged)'에 대한 이벤트 처리기
		/// </summary>
		/// <param name="sender">이벤트가 발생한 컨트롤</param>
		/// <param name="e">이벤트 데이터</param>
		private void sprDamStockPattern_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
		{
			// Any exception in this handler is logged through TraceWriter and swallowed, and the
			// operator sees no error. Writes made before the throw are kept, and the status update
			// and button label after the switch are skipped.
			try
			{
				// Without a loaded river there is no model to write to, so edits are ignored until
				// one is set.
				if (river == null) return;
				// Row 0 and column 0 are excluded before any indexing. Data row r is list index r
				// - 1, so row 0 would be index -1, and column 0 has no case. Columns past 23,
				// including the total column 24, fall through the switch without storing anything
				// but still rerun the status logic below.
				if (e.Row == -1 || e.Column == -1 || e.Column == 0 || e.Row == 0) return;
                // The status is read before anything is written so the check at the end can tell
                // whether this edit flipped it. It has to stay ahead of the switch.
                var bpre = river.HData.PowerDam[powDamIndex].DamPattern.IsAccept;
				double fValue = Convert.ToDouble(sprDamStockPattern.ActiveSheet.Cells[e.Row, e.Column].Value);
				// Column map: 1 is the duration for all series, 2 the SelectOperation volume, 3
				// the GenerationQ volume, and 4 to 23 are SpillQ1 to SpillQ20 (column c is
				// SpillQ(c - 3)); 24 is the row total. Adding or moving a series means changing
				// this map, every total expression and the guard above together.
				switch (e.Column)
				{
					// A duration is shared by every series. The same value goes into
					// SelectOperation, GenerationQ and all twenty SpillQ lists at the same index,
					// so a row is one time step across the whole pattern. The total in column 24
					// is not recomputed here because it sums volumes only.
					case 1: // 연속 기간
						// Each of the 22 lists must hold at least e.Row entries. If one is
						// shorter, its indexer throws partway through, and the lists written
						// before it keep the new duration.
						river.HData.PowerDam[powDamIndex].DamPattern.SelectOperation[e.Row - 1].ContinuanceTime = fValue;
						// The status rule at the end reads back GenerationQ's copy of the
						// duration, so for a single-row pattern this write is what lets a nonzero
						// duration mark the pattern as set.
						river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].ContinuanceTime = fValue;
						// SpillQ1 gets its duration here and its volume from column 4 of the same
						// row, so a single SpillQ1 entry is filled from two different columns.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].ContinuanceTime = fValue;
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].ContinuanceTime = fValue;
						// A duration of 0 is written here like any other value, because nothing in
						// this case rejects it. Only GenerationQ's copy of the duration is read by
						// the status check.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].ContinuanceTime = fValue;
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].ContinuanceTime = fValue;
						// Row 3, for example, writes index 2 here and in every other list of this
						// case.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].ContinuanceTime = fValue;
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].ContinuanceTime = fValue;
						// Row 7 writes index 6 of SpillQ7 here, and the same SpillQ7 entry later
						// gets its volume from column 10.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].ContinuanceTime = fValue;
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].ContinuanceTime = fValue;
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].ContinuanceTime = fValue;
						// No check compares the lengths of the lists, so writing SpillQ10 at index
						// e.Row - 1 depends on that list having an entry for every data row shown
						// in the grid.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].ContinuanceTime = fValue;
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].ContinuanceTime = fValue;
						// Negative durations are stored as well, since fValue is not checked
						// before this run of writes.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].ContinuanceTime = fValue;
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].ContinuanceTime = fValue;
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].ContinuanceTime = fValue;
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].ContinuanceTime = fValue;
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].ContinuanceTime = fValue;
						// SpillQ17 takes the same fValue as the lists before it, so once the case
						// completes, every entry at this index carries one shared duration.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].ContinuanceTime = fValue;
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].ContinuanceTime = fValue;
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].ContinuanceTime = fValue;
						// SpillQ20 is the last list written. If it is the only short list, every
						// other list already holds the new duration when the throw comes.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].ContinuanceTime = fValue;
                        // The dam's HPOBSOUT is handed to AddDateTime, which runs only for
                        // duration edits and only after all 22 lists hold the new duration.
                        AddDateTime(river.HData.PowerDam[powDamIndex].HPOBSOUT);
						// If AddDateTime throws, the catch skips the status rule and the label
						// even though all 22 durations are already stored. If it returns normally,
						// the duration edit goes on to the status rule like an edit in any other
						// column.
						break;
					// The SelectOperation volume is only stored. It is not part of the column 24
					// total, so no total is rebuilt for this column.
					case 2: // 선매
						// This store touches only SelectOperation, yet the status rule below still
						// tests fValue. Example: with one GenerationQ row whose duration is 0,
						// entering 5 here marks the pattern as set, even though SelectOperation is
						// not part of the total.
						river.HData.PowerDam[powDamIndex].DamPattern.SelectOperation[e.Row - 1].UseWaterValume = fValue;
						break;
					case 3: // 발전최대출력시
						// Column 3 is a volume that feeds the column 24 total, but editing it
						// never changes GenerationQ.Count, which is what the status rule branches
						// on. Entering 0 here with one row and a zero duration leaves the pattern
						// not set.
						river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume = fValue;
						// Column 24 is rebuilt from the stored model values, not from the other
						// sheet cells, so it matches what was just written. Example: GenerationQ
						// 120, SpillQ1 30, SpillQ2 15 and all other spills 0 gives 165. The total
						// covers GenerationQ and all twenty spill volumes but not SelectOperation.
						// The same 21-term sum is repeated in every case from column 3 to 23, so a
						// change to the set of series has to be made in each copy.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					// From here to column 23 each case stores one spill volume, column c into
					// SpillQ(c - 3), and then rebuilds the same row total.
					case 4: // 여수로1
						// Only the UseWaterValume of SpillQ1 changes here. Its ContinuanceTime
						// stays as column 1 last set it. An edit on row 2 writes SpillQ1[1].
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume = fValue;
						// Each of the 21 lists must hold at least e.Row entries for this sum. If
						// one is shorter, the read throws after the store above, so SpillQ1 keeps
						// the new value while column 24 and the status stay as they were.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 5: // 여수로2
						// Column 5 gives index 5 - 3 = 2, which is SpillQ2. An edit on row 4
						// writes SpillQ2[3].
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume = fValue;
						// Example: GenerationQ 80, SpillQ1 10, the new SpillQ2 value 25 and all
						// other spills 0 give 115 in column 24 of this row.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 6: // 여수로3
						// The entered number is stored without any range check, so a negative
						// spill is kept as entered and lowers the row total.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume = fValue;
						// Example with a negative entry: GenerationQ 50, SpillQ3 -10 and all other
						// terms 0 give 40.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 7: // 여수로4
						// The previous SpillQ4 value is overwritten in place. bpre is the only
						// pre-edit state the handler keeps, and it holds the status, not the old
						// volume.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume = fValue;
						// The sum is plain double addition from left to right, so fractional
						// inputs can show rounding. For example, 0.1 in GenerationQ and 0.2 in
						// SpillQ4 give 0.30000000000000004 as the stored double.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 8: // 여수로5
						// A cleared column 8 cell arrives here as 0 from the conversion, so
						// SpillQ5 is reset to 0 rather than keeping its old value.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume = fValue;
						// Only the edited row's total is rebuilt. Column 24 of every other row
						// keeps its value, so an edit in row 2 never changes the total shown in
						// row 1.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 9: // 여수로6
						// Column 9 maps to SpillQ6. An edit in row 1 writes index 0, the first
						// entry of the list.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume = fValue;
						// Example: GenerationQ 0 and every spill 0 except SpillQ6 at 12.5 give
						// 12.5 in column 24.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 10: // 여수로7
						// Entering the number that is already stored still runs this store and the
						// total below, because nothing compares the new value with the old one.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume = fValue;
						// The total is written to the cell on every edit of columns 3 to 23, even
						// when the new value leaves the sum unchanged.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 11: // 여수로8
						// Column 11 gives 11 - 3 = 8, which is SpillQ8. In this block the case
						// label number and the SpillQ suffix always differ by three.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume = fValue;
						// All 21 terms are read fresh from the model, so values stored by earlier
						// edits in other columns are included. Example: GenerationQ 60, SpillQ3 5
						// and the new SpillQ8 value 15, with the rest 0, make column 24 show 80.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 12: // 여수로9
						// The total below reads SpillQ9[e.Row - 1] after this store, so it sums
						// the new value rather than the old one.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume = fValue;
						// Example: an edit on row 6 sums index 5 of GenerationQ and of all twenty
						// SpillQ lists. GenerationQ 100, SpillQ9 40 and the rest 0 give 140.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 13: // 여수로10
						// Column 13 maps to SpillQ10. An edit on row 2 writes
						// SpillQ10[1].UseWaterValume and leaves that entry's duration as column 1
						// set it.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume = fValue;
						// SpillQ10 sits in the middle of the sum, but the position of a term
						// changes the result only through floating-point rounding.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 14: // 여수로11
						// If the row is beyond the end of SpillQ11, the throw comes here before
						// anything in this case is stored, and the catch leaves the model and
						// column 24 untouched.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume = fValue;
						// Example: GenerationQ 30, SpillQ11 7.5 and the rest 0 give 37.5.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 15: // 여수로12
						// Column 15 gives 15 - 3 = 12, which is SpillQ12. An edit on row 10 writes
						// index 9.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume = fValue;
						// The total written here plays no part in the status rule below, which
						// looks only at fValue and the GenerationQ duration. A total of 200 does
						// not on its own mark the pattern as set.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 16: // 여수로13
						// Column 16 maps to SpillQ13. The sheet cell already holds fValue because
						// the value was read from it, so only the model needs this write.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume = fValue;
						// Example: GenerationQ 90, SpillQ1 10, SpillQ13 20 and the rest 0 give
						// 120.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 17: // 여수로14
						// Column 17 feeds only SpillQ14. No other series changes, so among the 21
						// terms below only this one can differ from the previous total.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume = fValue;
						// Example: if the previous total was 150 with SpillQ14 at 10, entering 25
						// makes the total 165, because only that term changed.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 18: // 여수로15
						// Column 18 maps to SpillQ15 (18 - 3). Whole and fractional entries are
						// stored alike, as the double produced by the conversion.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume = fValue;
						// Example: GenerationQ 45.5, SpillQ15 4.5 and all other terms 0 give 50.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 19: // 여수로16
						// Column 19 maps to SpillQ16. Zero is a valid stored volume here; a zero
						// entry can clear IsAccept only through the status rule.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume = fValue;
						// Example: GenerationQ 200 and every spill at 0, including a new SpillQ16
						// value of 0, give 200.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 20: // 여수로17
						// Column 20 maps to SpillQ17. When there are several GenerationQ rows, the
						// status below ends up set whatever is entered here, 0 included.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume = fValue;
						// Example: GenerationQ 10, SpillQ16 5, SpillQ17 5 and the rest 0 give 20.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 21: // 여수로18
						// Column 21 maps to SpillQ18. An edit on row 8 writes index 7.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume = fValue;
						// Example: all 21 terms at 1 give 21. Every spill and GenerationQ counts
						// once, and SelectOperation does not count at all.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					case 22: // 여수로19
						// Column 22 maps to SpillQ19. The status rule compares the typed value
						// with zero, so 0.0 entered here can clear IsAccept for a one-row pattern
						// that has no duration.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume = fValue;
						// Example: GenerationQ 0, SpillQ19 0.25 and the rest 0 give 0.25.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						break;
					// Column 23 is the last input column. The total sits directly after it in
					// column 24.
					case 23: // 여수로20
						// Column 23, the highest input column, maps to SpillQ20 (23 - 3), which is
						// the last list in each total.
						river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume = fValue;
						// Example: GenerationQ 70 and SpillQ20 30, with all other terms 0, give
						// 100. This copy of the sum has to stay identical to the copies in cases 3
						// to 22.
						sprDamStockPattern.ActiveSheet.Cells[e.Row, 24].Value =
							river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ1[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ2[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ3[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ4[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ5[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ6[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ7[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ8[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ9[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ10[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ11[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ12[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ13[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ14[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ15[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ16[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ17[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ18[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ19[e.Row - 1].UseWaterValume +
							river.HData.PowerDam[powDamIndex].DamPattern.SpillQ20[e.Row - 1].UseWaterValume;
						// Every case ends with a break and none of them returns, so each edit that
						// passes the guards, column 2 included, reaches the status rule.
						break;
				}
                // Status rule for this dam's pattern. With more than one GenerationQ row the
                // pattern always counts as set. With exactly one row it counts as set when the
                // value just entered is nonzero or that row's generation duration is nonzero. It
                // counts as not set only when both are zero. Only the edited cell is tested, not
                // the rest of the row. Example: with duration 0 and GenerationQ 100 already
                // stored, typing 0 into SpillQ5 (column 8) gives not set, while typing 30 there
                // gives set. For a duration edit fValue is the duration itself, so both tests look
                // at the same number.
                if (river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ.Count == 1)
                {
                    // The test is exact equality on the converted double. Both 0 and -0 count as
                    // zero, while 0.001 counts as nonzero and marks the pattern as set.
                    if (fValue == 0.0)
                    {
                        // The duration check just below can still overturn this false.
                        river.HData.PowerDam[powDamIndex].DamPattern.IsAccept = false;
                    }
                    else
                    {
                        // Any nonzero entry sets true here, including a negative one; -5, for
                        // instance, marks the pattern as set.
                        river.HData.PowerDam[powDamIndex].DamPattern.IsAccept = true;
                    }
                    // This runs after the value test so that a nonzero duration overrides a zero
                    // value. Placed before it, an entry of 0 would clear the status even when the
                    // row has a duration.
                    if (river.HData.PowerDam[powDamIndex].DamPattern.GenerationQ[e.Row - 1].ContinuanceTime != 0.0)
                    {
                        // With Count at 1, only index 0 holds a GenerationQ entry, so this test
                        // matches row 1. A row beyond it can reach this line only through column
                        // 2, whose case never touches GenerationQ. In that case the read goes past
                        // the end of the list, and a collection that rejects that index sends the
                        // handler into the catch with IsAccept already changed by the value test
                        // above.
                        river.HData.PowerDam[powDamIndex].DamPattern.IsAccept = true;
                    }
                }
                else
                {
                    // A GenerationQ with zero rows also lands here, so the pattern is marked as
                    // set.
                    river.HData.PowerDam[powDamIndex].DamPattern.IsAccept = true;
                }
                (sprDamStock.ActiveSheet.Cells[6, powDamIndex].CellType as FarPoint.Win.Spread.CellType.ButtonCellType).Text = river.HData.PowerDam[powDamIndex].DamPattern.IsAccept ? "설정" : "미설정";
                // The label line just above writes the Text of the cell type, not the cell value.
                // It targets row 6, column powDamIndex of the overview grid, which must hold a
                // ButtonCellType there. Otherwise the as-cast yields null and the throw is caught;
                // IsAccept keeps its new value but the label and this refresh are skipped. The
                // overview is redrawn only when the status differs from the value captured before
                // the edit.
                if (bpre != river.HData.PowerDam[powDamIndex].DamPattern.IsAccept) sprDamStock.Refresh();
			}
			catch (Exception ex) { TraceWriter(ex); }
		} 
		#endregion

        #endregion
    }
}
