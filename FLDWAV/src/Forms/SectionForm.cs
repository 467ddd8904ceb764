/*
 * Edits a river's cross sections. A five-column sheet lists each section's name, position, initial
 * stage, initial flow and plan flood level, and two tabbed editors chart the selected row's model
 * section and measured section. Assigning a River through the indexer stores it and calls
 * DataBinding, which fills the sheet and selects row 0. Entering a cell selects that row, and
 * editing a cell writes the value straight back into the river. The numeric box shows or changes
 * either the shared model section count or the selected measured section's count, depending on the
 * tab, and asks for confirmation before shrinking.
 */
using System;
using System.Windows.Forms;

using DRARODOR;
using COSFIM.Data;
using DRARODOR.Forms;
using DRARODOR.Data;
using DRARODOR.Controls;
using FLDWAV.Data;
using DRARODOR.COSFIM;
using River = FLDWAV.Data.River;
using Exception = System.Exception;

namespace FLDWAV.Forms
{
    internal partial class SectionForm : BaseForm
    {
        #region Fields

        /// <summary>
        /// Null until the indexer receives a River; the cell and tab handlers return early while it
        /// is null.
        /// </summary>
        private River river;
        /// <summary>
        /// Row last selected; the measured-section tab reads and changes the count of
        /// RealSectionSet at this index.
        /// </summary>
        private int selectIndex;

        #endregion

        #region Constructors

        public SectionForm()
        {
            this.InitializeComponent();
            
            this.sectionEditor_Model.XAxisName = "하폭(m)";
            this.sectionEditor_Model.YAxisName = "표고(El.m)";

            this.sectionEditor_Servay.XAxisName = "X(m)";
            this.sectionEditor_Servay.YAxisName = "Y(El.m)";
        }

        #endregion

        #region Private Methods

        private void DataBinding()
        {
            try
            {
                // Rows are sized from SectionSet alone, so XT and RealSectionSet are indexed with
                // the same range and need at least as many entries.
                this.sheet.ActiveSheet.RowCount = this.river.SectionSet.Count;

                for (int i = 0; i < this.river.SectionSet.Count; i++)
                {
                    this.sheet.ActiveSheet.Cells[i, 0].Text = ((ISection)this.river.SectionSet[i]).Name;
                    this.sheet.ActiveSheet.Cells[i, 1].Text = this.river.XT[i].ToString();
                    this.sheet.ActiveSheet.Cells[i, 2].Text = this.river.SectionSet[i].Elm.ToString();
                    this.sheet.ActiveSheet.Cells[i, 3].Text = this.river.SectionSet[i].Flux.ToString();
                    this.sheet.ActiveSheet.Cells[i, 4].Text = this.river.RealSectionSet[i].PlanWL.ToString();
                }

                // Shows the first row's sections, title and the count of the tab shown right after binding.
                this.SelectionChanged(0);
            }
            catch (Exception ex)
            {
                // Any exception, including one while selecting row 0, is logged, and the sheet
                // keeps the rows filled so far.
                this.TraceWriter(ex);
            }
        }

        private void sheet_EnterCell(object sender, FarPoint.Win.Spread.EnterCellEventArgs e)
        {
            this.SelectionChanged(e.Row);
        }

        private void sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            if (this.river == null)
                return;

            // Notifications with row or column -1 do not name a single cell and are ignored.
            if (e.Row == -1 || e.Column == -1)
                return;

            object loValue = this.sheet.ActiveSheet.Cells[e.Row, e.Column].Value;

            switch (e.Column)
            {
                case 0:
                    ((ISection)this.river.SectionSet[e.Row]).Name = Convert.ToString(loValue);
                    break;
                case 1:
                    this.river.XT[e.Row] = Convert.ToDouble(loValue);
                    break;
                case 2:
                    this.river.SectionSet[e.Row].Elm = Convert.ToDouble(loValue);
                    break;
                case 3:
                    this.river.SectionSet[e.Row].Flux = Convert.ToDouble(loValue);
                    break;
                case 4:
                    this.river.RealSectionSet[e.Row].PlanWL = Convert.ToDouble(loValue);
                    break;
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.river == null)
                return;

            // Setting Value raises ValueChanged only if it differs. The handler then finds the
            // count already equal, so it shows no prompt and writes back the same count.
            switch (this.tabControl.SelectedIndex)
            {
                case 0:
                    this.numericUpDown_SectionCount.Value = this.river.SectionSet.ArrayCount;
                    break;
                case 1:
                    this.numericUpDown_SectionCount.Value = ((ISection)this.river.RealSectionSet[this.selectIndex]).Count;
                    break;
            }
        }

        private void numericUpDown_SectionCount_ValueChanged(object sender, EventArgs e)
        {
            bool lbResult = true;

            switch (this.tabControl.SelectedIndex)
            {
                case 0:
                    // Only shrinking asks for confirmation; growing is applied at once.
                    if (this.river.SectionSet.ArrayCount > this.numericUpDown_SectionCount.Value)
                        lbResult = Util.YesNoMessage("정말로 변경 하시겠습니까?\n단면의 수를 줄일 경우 줄어든 수치는 복구되지 않습니다.") == DialogResult.Yes;

                    // A declined change puts the box back to the stored count, and the
                    // ValueChanged that follows sees equal values.
                    if (lbResult == true)
                    {
                        this.river.SectionSet.ArrayCount = (Int32)numericUpDown_SectionCount.Value;
                        // Assigns the editor's current section to itself so its setter runs again
                        // after the count change.
                        this.sectionEditor_Model[0] = this.sectionEditor_Model[0];
                    }
                    else
                        this.numericUpDown_SectionCount.Value = this.river.SectionSet.ArrayCount;
                    break;
                case 1:
                    // Example: a measured section with 20 points set to 15 prompts, and set to 25
                    // does not.
                    if (((ISection)this.river.RealSectionSet[this.selectIndex]).Count > numericUpDown_SectionCount.Value)
                        lbResult = Util.YesNoMessage("정말로 변경 하시겠습니까?\n단면의 수를 줄일 경우 줄어든 수치는 복구되지 않습니다.") == DialogResult.Yes;

                    if (lbResult == true)
                    {
                        ((ISection)this.river.RealSectionSet[this.selectIndex]).Count = (Int32)numericUpDown_SectionCount.Value;
                        this.sectionEditor_Servay[0] = sectionEditor_Servay[0];
                    }
                    else
                        this.numericUpDown_SectionCount.Value = ((ISection)this.river.RealSectionSet[selectIndex]).Count;
                    break;
            }
        }

        #endregion

        #region Override
        public override DRARODOR.Data.IDataObject this[Int32 index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;

                // A value that is not a River leaves river null, and the exception it causes in
                // DataBinding is logged.
                this.river = value as River;

                this.DataBinding();
            }
        }
        #endregion

        private void button_RealSave_Click(object sender, EventArgs e)
        {
            DRARODOR.SaveLoadManager loSave = new DRARODOR.SaveLoadManager();
            loSave.Title = "실측단면을 저장 합니다.";
            loSave.Filter = "실측단면 파일(*.FWV)|*.FWV";
            // The river is written only when Save() returns true, to the chosen FileName.
            if (loSave.Save())
                this.river.SaveFWV(loSave.FileName);
        }

        private void Section_SelectionChange(Int32 index)
        {
            // The same row index picks the model section and the measured section.
            this.sectionEditor_Model[0] = this.river.SectionSet[index];
            this.sectionEditor_Servay[0] = this.river.RealSectionSet[index];

            // Both charts share one title, taken from the sheet's name cell.
            this.sectionEditor_Model.ChartTitle = this.CreateTitle(index);
            this.sectionEditor_Servay.ChartTitle = this.sectionEditor_Model.ChartTitle;
        }

        private String CreateTitle(Int32 index)
        {
            // Example: an empty name in row index 2 gives a title with section number 3.
            String rsName = this.sheet.ActiveSheet.Cells[index, 0].Text;
            if (String.IsNullOrEmpty(rsName))
                return string.Format("단면 번호 : {0}", (index + 1).ToString());
            else
                return rsName;

        }
        private void SelectionChanged(Int32 row)
        {
            // selectIndex is stored before the tab handler runs, because the measured-section
            // count is read at selectIndex.
            this.selectIndex = row;
            this.Section_SelectionChange(this.selectIndex);
            this.tabControl_SelectedIndexChanged(null, null);
        }
    }
}
