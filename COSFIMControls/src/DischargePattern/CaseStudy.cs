/*
 * Provides a Windows Forms control for editing a case-study discharge schedule in a 25-column
 * FarPoint Spread grid. Each sheet row after the date row is one time step, holding a duration, a
 * discharge type, a power-generation value, twenty gate values and a computed total. The steps
 * live in 22 parallel lists on the case study object. Handlers that add or remove steps change all
 * 22 lists at the same index and then rebind the grid, so the lists stay the same length. A data
 * object must be assigned through the indexer first: it stores the OptionData, reads the dam spec
 * for header text, takes the case study from slot 1 of the discharge pattern data, and binds.
 * After that, the spinner resizes the lists, Remove deletes the last clicked or edited row, the
 * link button loads steps from an input file, and cell edits write back into the lists, all
 * sharing the selected-row field.
 */
using System;
using System.IO;
using DRARODOR.Component;
using DRARODOR.Data;
using COSFIM.Data;
using COSFIM.IO;
using COSFIM.IO.SPEC;
using COSFIM.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace COSFIM.Controls.DischargePattern
{
    internal partial class CaseStudy : DRARODOR.Controls.BaseControl
    {
        /// <summary>
        /// Only the designer layout is built here. No case study exists until a data object is
        /// assigned through the indexer, so caseStudy and odata are null until then. The spinner
        /// handler returns early while caseStudy is null, and the other handlers expect it to be
        /// set.
        /// </summary>
        public CaseStudy()
        {
            // Builds the 25-column sheet, the spinner and the two buttons, and wires their Click,
            // CellClick, CellChanged and ValueChanged events to the handlers below.
            InitializeComponent();
        }

        #region 메소드

        /// <summary>
        /// Rebuilds the whole grid from the case study. Sheet row 0 is a locked row holding the
        /// current date, so sheet row r shows list index r - 1. Every handler that writes back into
        /// the lists relies on this offset.
        /// </summary>
        private void DataBinding()
        {
            // The try covers every step of the rebuild, including setting the spinner, so a
            // failure anywhere reaches the caller as one wrapped exception.
            try
            {
                // The data source is rebuilt from the lists each time, so any value typed into the
                // sheet but not stored in the lists is lost here.
                sheet.ActiveSheet.DataSource = caseStudy.CreateDataTable(odata.CurrentTime.Date);
                // odata must already be set by the indexer, because this line and the data table
                // call both read its CurrentTime. Only the date part is used, so the time of day
                // is dropped from the date row.
                sheet.ActiveSheet.Cells[0, 0].Value = odata.CurrentTime.Date;
                // Row 0 only carries the start date and must not be edited. The change handler
                // also returns early for row 0.
                sheet.ActiveSheet.Rows[0].Locked = true;
                // A blank label keeps the date row unnumbered, so the numbered rows 1..n line up
                // with the n time steps.
                sheet.ActiveSheet.Rows[0].Label = " ";

                // Every column the sheet has after the new data source is assigned is centred,
                // including the date and total columns.
                for (int i = 0; i < sheet.ActiveSheet.ColumnCount; i++)
                {
                    sheet.ActiveSheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                    sheet.ActiveSheet.Columns[i].VerticalAlignment = CellVerticalAlignment.Center;
                }
                // RowCount here is whatever the new data source produced. Rows 1 and up are
                // labelled 1, 2, 3 and so on, so the row labelled n holds list index n - 1.
                for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
                {
                    if (i > 0) sheet.ActiveSheet.Rows[i].Label = i.ToString();
                }

                // This replaces the spin-button date type the designer put on column 0. It shows a
                // two-digit year, month, day, hours and minutes, and has no drop-down.
                DateTimeCellType tempDateTimeCellType = new DateTimeCellType
                {
                    DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined,
                    DropDownButton = false,
                    UserDefinedFormat = "yy/MM/dd HH:mm",
                };
                // Assigning the type to the whole column applies it to every row, including date
                // row 0.
                sheet.ActiveSheet.Columns[0].CellType = tempDateTimeCellType;

                // The duration column shows one decimal place, e.g. 0.5 hours.
                NumberCellType tempContinuanceTimeCellType = Sheet.NumberCellType(1);
                sheet.ActiveSheet.Columns[1].CellType = tempContinuanceTimeCellType;

                // The discharge type column shows no decimals, because it holds a 0 or 1 switch.
                NumberCellType tempGenerationFlagCellType = Sheet.NumberCellType(0);
                sheet.ActiveSheet.Columns[2].CellType = tempGenerationFlagCellType;


                // Sheet.NumberCellType takes a number of decimal places: 1 for duration, 0 for the
                // type switch, and 3 here for flow values. This single instance is shared by all
                // 21 value columns.
                NumberCellType tempUseWaterValumeCellType = Sheet.NumberCellType(3);
                // i runs from 1 to 21, so this covers columns 3 to 23: power generation plus gates
                // 1 to 20, each with three decimals. The total in column 24 is not given this cell
                // type.
                for (int i = 1; i <= 21; i++)
                    sheet.ActiveSheet.Columns[i + 2].CellType = tempUseWaterValumeCellType;

                // The handler is detached while Value is set from the list count, so this
                // assignment does not run the add/remove logic again and recurse into DataBinding.
                numericUpDown.ValueChanged -= numericUpDown_ValueChanged;
                // GenerationQ's count stands for all 22 lists, because every handler keeps them
                // the same length. The designer limits the spinner to the range 1 to 1000.
                numericUpDown.Value = caseStudy.GenerationQ.Count;
                // Reattaching here means later user changes to the spinner resize the lists again.
                numericUpDown.ValueChanged += numericUpDown_ValueChanged;
            }
            catch (Exception e)
            {
                // Any failure is wrapped so the caller sees it came from binding this control. The
                // original exception is kept as the inner exception.
                throw new Exception("CaseStudy 데이터를 바인딩 하는 도중 발생 했습니다.", e);
            }
        }

        #endregion

        #region 변수

        /// <summary>
        /// This is the sheet row last clicked or edited, not a list index. -1 means no row has been
        /// chosen yet.
        /// </summary>
        int lastSelRow = -1;

        /// <summary>
        /// This is the case study edited by this control, taken from slot 1 of the option data's
        /// discharge pattern data in the indexer setter. The handlers add, remove and edit entries
        /// in its lists (SelectOperation, GenerationQ and SpillQ1 to SpillQ20) directly and then
        /// rebind or update the total cell.
        /// </summary>
        COSFIM.Data.CaseStudy caseStudy;

        /// <summary>
        /// This is the number of time steps between the start date and the current date. It is set
        /// in the indexer setter.
        /// </summary>
        int timeInterval;

        /// <summary>
        /// This is the option data passed to the indexer. DataBinding uses its CurrentTime for the
        /// date row, the file link uses it to find the start record, and the setter reads its Name,
        /// dates, TimeUnit and discharge pattern data. button_Connection_Click reads FileCode and
        /// TimeUnit through this[0] rather than this field.
        /// </summary>
        OptionData odata;
        #endregion

        #region 이벤트

        /// <summary>
        /// Removes the time step under the last clicked row from all 22 parallel lists, so they
        /// stay the same length. Row 0 (the date row) and the state with no selection are ignored.
        /// The last remaining step is never removed, because the check on Value != 1 refuses it.
        /// </summary>
        private void Button_Remove_Click(object sender, EventArgs e)
        {
            // A selected row past the end of the lists is refused before any list index is used.
            if (lastSelRow > caseStudy.GenerationQ.Count)
            {
                // For example, with 3 steps, removing sheet row 3 leaves 2 steps while lastSelRow
                // stays 3, so a second press ends here because 3 > 2.
                DRARODOR.Util.InfoMessage("더이상 제거할 Row 가 존재하지 않습니다.");
                return;
            }
            // Each condition blocks a different case: -1 means nothing has been clicked or edited
            // yet, 0 is the date row, and a spinner value of 1 means only one step is left. When
            // any condition fails, the press does nothing and shows no message.
            if (lastSelRow != -1 &&
               lastSelRow != 0 &&
               numericUpDown.Value != 1)
            {
                // The sheet row is converted to a list index by subtracting 1, because of the date
                // row at the top.
                caseStudy.SelectOperation.RemoveAt(lastSelRow - 1);
                // The same index is used for every list, so the step removed from each list is the
                // one shown on the chosen row. For sheet row 2 that is index 1.
                caseStudy.GenerationQ.RemoveAt(lastSelRow - 1);

                caseStudy.SpillQ1.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ2.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ3.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ4.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ5.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ6.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ7.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ8.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ9.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ10.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ11.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ12.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ13.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ14.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ15.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ16.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ17.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ18.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ19.RemoveAt(lastSelRow - 1);
                caseStudy.SpillQ20.RemoveAt(lastSelRow - 1);

                // Lowering Value may raise ValueChanged. The lists have already been shortened at
                // that point, so the handler's count comparison sees them already equal in length.
                numericUpDown.Value--;
                // Rebinding rebuilds the rows from the shortened lists, so the labels renumber and
                // the rows below move up by one. lastSelRow is left unchanged and now points at
                // the step that moved into the removed one's place.
                DataBinding();
            }
        }

        /// <summary>
        /// Replaces the steps with rows read from the optimal-discharge input file for the current
        /// dam's file code. Only power generation and gate 1 take values from the file. The
        /// discharge type and gates 2 to 20 are filled with 0.
        /// </summary>
        private void button_Connection_Click(object sender, EventArgs e)
        {

            // The path is built from a fixed folder plus the file code, e.g. file code "X" gives
            // C:\COSFIM\FCO_IN\X_FCO.IN.
            string filename = string.Format("{0}{1}_FCO.IN", "C:\\COSFIM\\FCO_IN\\", (this[0] as OptionData).FileCode);
            // If the file is missing, the method returns before any list is cleared.
            if (!File.Exists(filename))
            {
                System.Windows.Forms.MessageBox.Show("파일이 존재 하지 않습니다.");
                return;
            }

            // All 22 lists are cleared before the reader is created, so the file's records replace
            // the existing steps instead of being appended. If creating or reading the file throws
            // after this point, the lists are left empty.
            caseStudy.SelectOperation.Clear();
            caseStudy.GenerationQ.Clear();
            caseStudy.SpillQ1.Clear();
            caseStudy.SpillQ2.Clear();
            caseStudy.SpillQ3.Clear();
            caseStudy.SpillQ4.Clear();
            caseStudy.SpillQ5.Clear();
            caseStudy.SpillQ6.Clear();
            caseStudy.SpillQ7.Clear();
            caseStudy.SpillQ8.Clear();
            caseStudy.SpillQ9.Clear();
            caseStudy.SpillQ10.Clear();
            caseStudy.SpillQ11.Clear();
            caseStudy.SpillQ12.Clear();
            caseStudy.SpillQ13.Clear();
            caseStudy.SpillQ14.Clear();
            caseStudy.SpillQ15.Clear();
            caseStudy.SpillQ16.Clear();
            caseStudy.SpillQ17.Clear();
            caseStudy.SpillQ18.Clear();
            caseStudy.SpillQ19.Clear();
            caseStudy.SpillQ20.Clear();

            // The reader is indexed by record position. Each record supplies GenerationQ and
            // SpillQ1, and tempReader.Count bounds the loop below.
            INReader tempReader = new INReader(filename);
            // TimeUnit is in minutes, and each step's duration is stored in hours. For example, a
            // TimeUnit of 60 gives 1.0, and a TimeUnit of 10 gives about 0.1667.
            var Interval = (this[0] as OptionData).TimeUnit / (double)60;
            // Reading starts at the record that matches the current time. Every record from that
            // point to the end of the file becomes one step.
            int nPos = tempReader.GetStartIndex(odata.CurrentTime);

            for (int i = nPos; i < tempReader.Count; i++)
            {
                // All 22 lists receive exactly one entry per record, so the row counts stay
                // aligned.
                caseStudy.SelectOperation.Add(
                    new UseWaterVolumeContinuanceTime(0, Interval));
                // SelectOperation was given 0, the flow-rate setting in the column note, so every
                // step loaded from the file is in flow mode. GenerationQ and SpillQ1 take their
                // values from record i.
                caseStudy.GenerationQ.Add(
                    new UseWaterVolumeContinuanceTime(tempReader[i].GenerationQ, Interval));
                caseStudy.SpillQ1.Add(
                    new UseWaterVolumeContinuanceTime(tempReader[i].SpillQ1, Interval));

                // Gates 2 to 20 get a zero value but the same duration as the other lists, so each
                // step keeps one duration across all 22 lists. A row total recomputed on edit then
                // equals generation plus gate 1.
                caseStudy.SpillQ2.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ3.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ4.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ5.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ6.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ7.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ8.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ9.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ10.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ11.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ12.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ13.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ14.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ15.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ16.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ17.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ18.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ19.Add(new UseWaterVolumeContinuanceTime(0, Interval));
                caseStudy.SpillQ20.Add(new UseWaterVolumeContinuanceTime(0, Interval));

            }
            // Rebinding shows the loaded steps and sets the spinner to the new count with its
            // handler detached, so the lists are not resized again. For example, 24 records from
            // nPos onward give 24 numbered rows below the date row.
            DataBinding();
        }

        /// <summary>
        /// Remembers which row the Remove button should act on.
        /// </summary>
        private void sheet_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicking any cell, including one on the date row, overwrites the selection. The
            // Remove handler filters out -1 and 0, and CellChanged also updates this value when a
            // cell is edited.
            lastSelRow = e.Row;
        }

        /// <summary>
        /// Copies an edited cell back into the matching list entry and refreshes that row's total.
        /// Header events (-1) and the locked date row are ignored.
        /// </summary>
        private void sheet_CellChanged(object sender, SheetViewEventArgs e)
        {
            // 변경된 건에 대하여 변경된 값 처리
            if (e.Row == -1 || e.Column == -1 || e.Row == 0) return;
            // Editing a row also selects it for the Remove button.
            lastSelRow = e.Row;
            // 컬럼에 대해서 switch처리
            double rValue;
            // Text that cannot be converted is replaced with 0. The cell is reset to 0.0 and the
            // user is told the value was corrected automatically.
            try { rValue = Convert.ToDouble(sheet.ActiveSheet.Cells[e.Row, e.Column].Value); }
            catch { rValue = 0; sheet.ActiveSheet.Cells[e.Row, e.Column].Value = 0.0; DRARODOR.Util.InfoMessage("오류값 입력이 발생하였습니다. 0으로 자동 보정합니다."); }

            // temp is shared by cases 2 to 23. Each case first points it at the entry at index
            // e.Row - 1 in the list for its column, then assigns the value.
            UseWaterVolumeContinuanceTime temp;

            // Columns map to lists as follows: column 1 is the duration for all lists, column 2 is
            // SelectOperation, column 3 is GenerationQ, and each column c from 4 to 23 is SpillQ(c
            // - 3). For example, column 10 is SpillQ7.
            switch (e.Column)
            {
                // A duration applies to the whole time step, so it is written to every list at
                // that index. The grid is then rebound so all columns reflect it.
                case 1:
                    {
                        // The value is stored as typed, with no range check, including 0 or a
                        // negative. For example, typing 2.5 on sheet row 3 sets ContinuanceTime to
                        // 2.5 at index 2 of all 22 lists.
                        caseStudy.SelectOperation[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.GenerationQ[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ1[e.Row - 1].ContinuanceTime = rValue;

                        caseStudy.SpillQ2[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ3[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ4[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ5[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ6[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ7[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ8[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ9[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ10[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ11[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ12[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ13[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ14[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ15[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ16[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ17[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ18[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ19[e.Row - 1].ContinuanceTime = rValue;
                        caseStudy.SpillQ20[e.Row - 1].ContinuanceTime = rValue;
                        // This is the only case that rebinds. The value cases update just the
                        // total cell of the edited row.
                        DataBinding();// 전체 업데이트
                    }
                    break;
                // The discharge type (0 for flow rate, 1 for gate opening) is not part of the
                // total, so column 24 is not recomputed here.
                case 2:
                    {
                        // Any number is stored here. Nothing in this case restricts it to 0 or 1,
                        // and no other list or the total cell is touched.
                        temp = caseStudy.SelectOperation[e.Row - 1];
                        temp.UseWaterValume = rValue;
                    }
                    break;
                // Columns 3 to 23 map to power generation and gates 1 to 20. Each one stores its
                // value and then recomputes column 24 as the sum of all 21 values in that row. For
                // example, generation 100 plus gate 1 at 50, with every other gate at 0, gives
                // 150.
                case 3:
                    {
                        // Column 3 always writes to GenerationQ, although its header text is
                        // chosen from the dam spec in the indexer.
                        temp = caseStudy.GenerationQ[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        // The total is computed from the 21 list values of the edited row and
                        // written only to column 24 of the sheet; no list stores it. If writing it
                        // raises CellChanged again, column 24 goes to the default case and nothing
                        // is stored.
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                             caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 4:
                    {
                        // Column 4 is gate 1 (SpillQ1), and its header text is also replaced in
                        // the indexer from the dam spec. The total is then recomputed the same way
                        // as for column 3.
                        temp = caseStudy.SpillQ1[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 5:
                    {
                        // Column 5 is gate 2 (SpillQ2). Like every gate case, it writes to the
                        // list numbered column minus 3 and recomputes the same 21-term sum.
                        temp = caseStudy.SpillQ2[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 6:
                    {
                        // Column 6 writes SpillQ3. The sum that follows is the same expression in
                        // every value case, so a change to which values count toward the total
                        // must be made in all 21 cases.
                        temp = caseStudy.SpillQ3[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 7:
                    {
                        // Column 7 writes SpillQ4 at index e.Row - 1, so an edit on sheet row 1
                        // goes to index 0.
                        temp = caseStudy.SpillQ4[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 8:
                    {
                        // Column 8 writes SpillQ5, gate 5.
                        temp = caseStudy.SpillQ5[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 9:
                    {
                        // Column 9 writes SpillQ6. Because the sum reads every gate, a value left
                        // in any other gate of this row still counts toward the total.
                        temp = caseStudy.SpillQ6[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 10:
                    {
                        // Column 10 writes SpillQ7. For example, an edit on sheet row 4 goes to
                        // index 3 of SpillQ7.
                        temp = caseStudy.SpillQ7[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 11:
                    {
                        // Column 11 writes SpillQ8, gate 8.
                        temp = caseStudy.SpillQ8[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 12:
                    {
                        temp = caseStudy.SpillQ9[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 13:
                    {
                        // Column 13 writes SpillQ10. For example, gate 10 set to 30 on a row with
                        // generation 100 and gate 1 at 50, all other gates 0, gives a total of
                        // 180.
                        temp = caseStudy.SpillQ10[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 14:
                    {
                        temp = caseStudy.SpillQ11[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 15:
                    {
                        // Column 15 writes SpillQ12, gate 12.
                        temp = caseStudy.SpillQ12[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 16:
                    {
                        temp = caseStudy.SpillQ13[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 17:
                    {
                        // Column 17 writes SpillQ14, gate 14.
                        temp = caseStudy.SpillQ14[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 18:
                    {
                        temp = caseStudy.SpillQ15[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 19:
                    {
                        // Column 19 writes SpillQ16, gate 16.
                        temp = caseStudy.SpillQ16[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 20:
                    {
                        temp = caseStudy.SpillQ17[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 21:
                    {
                        // Column 21 writes SpillQ18, gate 18.
                        temp = caseStudy.SpillQ18[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 22:
                    {
                        temp = caseStudy.SpillQ19[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                case 23:
                    {
                        // Column 23, the last gate column, writes SpillQ20. Column 24 after it is
                        // the total itself and has no case.
                        temp = caseStudy.SpillQ20[e.Row - 1];
                        temp.UseWaterValume = rValue;
                        sheet.ActiveSheet.Cells[e.Row, 24].Value = caseStudy.GenerationQ[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ1[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ2[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ3[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ4[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ5[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ6[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ7[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ8[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ9[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ10[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ11[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ12[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ13[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ14[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ15[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ16[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ17[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ18[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ19[e.Row - 1].UseWaterValume +
                           caseStudy.SpillQ20[e.Row - 1].UseWaterValume;
                    }
                    break;
                // Column 0 (the date) and column 24 (the computed total) are not copied back into
                // the lists.
                default:
                    {
                    }
                    break;
            }
        }

        /// <summary>
        /// Resizes all 22 lists to match the spinner value, which ranges from 1 to 1000. New steps
        /// start with zero values and zero duration.
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The spinner can change before the indexer has assigned a case study. Nothing is done
            // until one exists.
            if (caseStudy == null) return;

            // The branch is chosen by comparing against GenerationQ's count, which stands for all
            // 22 lists. A larger value appends steps, a drop of exactly one removes the last step,
            // and anything else, including no change, removes from index Value onward.
            if (numericUpDown.Value > caseStudy.GenerationQ.Count)
            {
                // For example, going from 3 steps to 5 appends 2 rows to each list.
                int newCount = (int)numericUpDown.Value - caseStudy.GenerationQ.Count;
                // newCount is computed before the loop, so the appends inside it do not change how
                // many times it runs.
                for (int i = 0; i < newCount; i++)
                {
                    // New steps get both value and duration 0. Steps loaded from the file get
                    // their duration from TimeUnit instead.
                    caseStudy.SelectOperation.Add(
                        new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.GenerationQ.Add(
                        new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ1.Add(
                        new UseWaterVolumeContinuanceTime(0, 0));

                    caseStudy.SpillQ2.Add(new UseWaterVolumeContinuanceTime(0, 0));

                    caseStudy.SpillQ3.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ4.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ5.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ6.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ7.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ8.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ9.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ10.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ11.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ12.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ13.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ14.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ15.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ16.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ17.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ18.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ19.Add(new UseWaterVolumeContinuanceTime(0, 0));
                    caseStudy.SpillQ20.Add(new UseWaterVolumeContinuanceTime(0, 0));
                }
            }
            else if (numericUpDown.Value +
                     1 ==
                     caseStudy.GenerationQ.Count)
            {
                // This branch runs for a one-step drop, such as 5 to 4, which removes index 4, the
                // last one, from each list.
                caseStudy.SelectOperation.RemoveAt(caseStudy.GenerationQ.Count - 1);

                caseStudy.SpillQ1.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ2.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ3.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ4.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ5.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ6.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ7.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ8.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ9.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ10.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ11.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ12.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ13.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ14.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ15.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ16.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ17.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ18.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ19.RemoveAt(caseStudy.GenerationQ.Count - 1);
                caseStudy.SpillQ20.RemoveAt(caseStudy.GenerationQ.Count - 1);
                // GenerationQ is removed last, because its Count is the index used for every
                // removal above. Removing it earlier would shift the index for the lists that
                // follow.
                caseStudy.GenerationQ.RemoveAt(caseStudy.GenerationQ.Count - 1);
            }
            else
            {
                // A larger drop repeatedly removes the item at index Value, and the later items
                // shift down into that slot. There are Count - Value removals. For example, going
                // from Count 5 to Value 2 gives max 4, with i running over 1, 2 and 3: three
                // removals of items 2, 3 and 4, leaving the first 2.
                int max = caseStudy.GenerationQ.Count - 1;
                // max is read once, before any removal, because GenerationQ shrinks inside the
                // loop; comparing against its live count would stop after fewer removals. When
                // Value equals the count, as after the Remove button's decrement, the loop runs
                // zero times.
                for (int i = (int)numericUpDown.Value - 1; i < max; i++)
                {
                    caseStudy.SelectOperation.RemoveAt((int)numericUpDown.Value);
                    // Unlike the one-step branch, GenerationQ can be removed at any point in this
                    // sequence, because the index comes from Value and not from GenerationQ's
                    // count.
                    caseStudy.GenerationQ.RemoveAt((int)numericUpDown.Value);

                    caseStudy.SpillQ1.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ2.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ3.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ4.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ5.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ6.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ7.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ8.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ9.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ10.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ11.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ12.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ13.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ14.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ15.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ16.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ17.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ18.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ19.RemoveAt((int)numericUpDown.Value);
                    caseStudy.SpillQ20.RemoveAt((int)numericUpDown.Value);
                }
            }
            // Every branch ends by rebinding. DataBinding sets Value back from the count with this
            // handler detached, so this does not recurse. When the Remove button's decrement
            // triggers this handler, the grid is rebound twice: here and again in that handler.
            DataBinding();
        }

        /// <summary>
        /// Setting the data object binds the control to an OptionData. It also sets the header text
        /// for the discharge columns and loads the case study to edit.
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            // Reading returns whatever the base indexer holds for that index.
            get { return base[index]; }
            set
            {
                // The base indexer stores the value. button_Connection_Click later reads this[0]
                // back as an OptionData for its file code and time unit.
                base[index] = value;
                // The setter assumes value is an OptionData, because odata is dereferenced below
                // without a null check.
                odata = value as OptionData;

                // The dam spec file is read again on every assignment, from a fixed path. The
                // reader is then looked up by odata.Name.
                DamSPECReader tempReader = new DamSPECReader("C:\\COSFIM\\GUI\\DAM.SPEC");

                // The dam's discharge type from the spec file chooses the header text for the
                // power generation and gate 1 columns.
                int val = tempReader[odata.Name].DischargeType;

                // The same val feeds both string lookups. Only columns 3 and 4 get new header
                // text; gates 2 to 20 and the other columns keep their designer text.
                string str = ConstString.GetGenerateDischargeString(val);
                sheet.ActiveSheet.ColumnHeader.Cells.Get(0, 3).Text = str;

                str = ConstString.GetWaterGateDischargeString(val);
                sheet.ActiveSheet.ColumnHeader.Cells.Get(0, 4).Text = str;

                // This converts whole hours between the two dates into time steps. 60 / TimeUnit
                // is integer division: for example, 48 hours with a TimeUnit of 10 gives 48 * 6 =
                // 288. With a TimeUnit of 45, the steps per hour truncate to 1.
                timeInterval = (int)SimpleDateTime.Compare(odata.CurrentTime.Date,
                    odata.StartTime.Date).TotalHours * (60 / odata.TimeUnit);
                // If slot 1 holds some other type, the as cast below gives null.
                DischargePatternData dpdata = odata.DischargePatternObj;
                // Slot 1 of the discharge pattern data holds the case study edited by this
                // control.
                caseStudy = dpdata[1] as COSFIM.Data.CaseStudy;

                // This sets the spinner's text rather than its Value, so the resize handler does
                // not run yet. DataBinding then sets Value with the handler detached.
                this.numericUpDown.Text = caseStudy.GenerationQ.Count.ToString();
                // Binding runs last, after caseStudy and odata are both set, because DataBinding
                // reads both.
                DataBinding();
            }
        }

        #endregion
    }
}
