/*
 * A modal-style editor for a river's primary points, shown as a seven-column spreadsheet with a
 * spinner that sets how many points there are. Setting the indexer binds the river's point list,
 * limits the spinner to the river's section count and fills the section-number choices. It then
 * calls DataBinding, which rebuilds every row. Spinner changes add or remove points and rebuild.
 * Cell edits write back into the point at that row position, and a changed section number re-keys
 * the point. CellChanged is detached whenever code itself writes cells, so that only user edits
 * reach the handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRARODOR;
using DRARODOR.Data;
using DRARODOR.Component;
using DRARODOR.Forms;
using COSFIM.Data;
using FarPoint.Win.Spread.CellType;
using FLDWAV.Data;
using Exception = System.Exception;
using River = FLDWAV.Data.River;


namespace FLDWAV.Forms
{
    /// <summary>
    /// 주요 지점 정보 수정/추가 폼
    /// </summary>
    internal class PrimaryPointForm : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private DRARODOR.Component.Sheet sheet;
        private FarPoint.Win.Spread.SheetView sheet_Sheet1;
        private COSFIM.Controls.NumericUpDownEx numericUpDown;
        /// <summary>
        /// Null until the indexer setter runs; both event handlers return early while it is null,
        /// which also covers the ValueChanged raised during construction.
        /// </summary>
        private PrimaryPointSortedList primaryPointList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order set here (section number, name, four elevations, linked station number)
        /// must match the cell writes in DataBinding and the switch in sheet_CellChanged. The
        /// spinner's 1 to 720 range is only a starting value, because the indexer later replaces
        /// Maximum.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType4 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType5 = new FarPoint.Win.Spread.CellType.NumberCellType();
            this.sheet = new DRARODOR.Component.Sheet();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // sheet
            // 
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "sheet, Sheet1";
            this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sheet.HorizontalScrollBarHeight = 20;
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
            this.sheet.Location = new System.Drawing.Point(2, 30);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.Size = new System.Drawing.Size(727, 213);
            this.sheet.TabIndex = 0;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = tipAppearance1;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.VerticalScrollBarWidth = 20;
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 7;
            this.sheet_Sheet1.RowCount = 0;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "단면번호";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "이름";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "영점표고";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "주의보";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "경보 수위";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "계획홍수위";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "연계모형수위국 번호";
            this.sheet_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.Columns.Default.Resizable = false;
            comboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            comboBoxCellType1.Editable = true;
            this.sheet_Sheet1.Columns.Get(0).CellType = comboBoxCellType1;
            this.sheet_Sheet1.Columns.Get(0).Label = "단면번호";
            this.sheet_Sheet1.Columns.Get(0).Width = 70F;
            textCellType1.Multiline = true;
            this.sheet_Sheet1.Columns.Get(1).CellType = textCellType1;
            this.sheet_Sheet1.Columns.Get(1).Label = "이름";
            this.sheet_Sheet1.Columns.Get(1).Width = 190F;
            numberCellType1.DecimalPlaces = 2;
            this.sheet_Sheet1.Columns.Get(2).CellType = numberCellType1;
            this.sheet_Sheet1.Columns.Get(2).Label = "영점표고";
            this.sheet_Sheet1.Columns.Get(2).Width = 70F;
            numberCellType2.DecimalPlaces = 2;
            this.sheet_Sheet1.Columns.Get(3).CellType = numberCellType2;
            this.sheet_Sheet1.Columns.Get(3).Label = "주의보";
            this.sheet_Sheet1.Columns.Get(3).Width = 70F;
            numberCellType3.DecimalPlaces = 2;
            this.sheet_Sheet1.Columns.Get(4).CellType = numberCellType3;
            this.sheet_Sheet1.Columns.Get(4).Label = "경보 수위";
            this.sheet_Sheet1.Columns.Get(4).Width = 70F;
            numberCellType4.DecimalPlaces = 2;
            this.sheet_Sheet1.Columns.Get(5).CellType = numberCellType4;
            this.sheet_Sheet1.Columns.Get(5).Label = "계획홍수위";
            this.sheet_Sheet1.Columns.Get(5).Width = 71F;
            numberCellType5.DecimalPlaces = 0;
            this.sheet_Sheet1.Columns.Get(6).CellType = numberCellType5;
            this.sheet_Sheet1.Columns.Get(6).Label = "연계모형수위국 번호";
            this.sheet_Sheet1.Columns.Get(6).Width = 130F;
            this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.LockBackColor = System.Drawing.Color.Gainsboro;
            this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.RowHeader.Rows.Default.Resizable = false;
            this.sheet_Sheet1.Rows.Default.Resizable = false;
            this.sheet_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.sheet.SetActiveViewport(1, 0);
            // 
            // numericUpDown
            // 
            this.numericUpDown.Location = new System.Drawing.Point(2, 3);
            this.numericUpDown.Maximum = new decimal(new int[] {
            720,
            0,
            0,
            0});
            this.numericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown.TabIndex = 41;
            this.numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // PrimaryPointForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 245);
            this.Controls.Add(this.sheet);
            this.Controls.Add(this.numericUpDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PrimaryPointForm";
            this.Text = "주요 지점 설정하기";
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A single combo type is shared by every row's section-number cell; the indexer fills its
        /// Items before DataBinding assigns it to rows.
        /// </summary>
        private ComboBoxCellType comboCellType = new ComboBoxCellType();
        public PrimaryPointForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds every row from the list in key order; CellChanged is detached while cells are
        /// filled so that writing them does not feed back into the list.
        /// </summary>
        private void DataBinding()
        {
            try
            {
                sheet.ActiveSheet.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(sheet_CellChanged);

                // The row count is set before the loop so that every cell written below already
                // exists.
                sheet.ActiveSheet.RowCount = primaryPointList.Count;
                // Setting the spinner here raises ValueChanged, which finds the counts already
                // equal and removes nothing.
                numericUpDown.Value = sheet.ActiveSheet.RowCount;

                PrimaryPoint primaryPoint;
                for (int i = 0; i < primaryPointList.Count; i++)
                {
                    // When the spinner assignment above raises ValueChanged, the handler calls
                    // DataBinding again, and that nested call's finally reattaches CellChanged.
                    // Detaching again before each row keeps the fill from triggering edits.
                    // Removing a delegate that is not attached does nothing, so the handler ends
                    // up attached only once.
                    sheet.ActiveSheet.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(sheet_CellChanged);
                    primaryPoint = primaryPointList.Values[i];
                    // The cell type is set per row because the rows are recreated from RowCount,
                    // and each one needs the shared combo with the current river's choices.
                    sheet.ActiveSheet.Cells[i, 0].CellType = comboCellType;
                    sheet.ActiveSheet.Cells[i, 0].Value = primaryPoint.SectionNumber.ToString();
                    sheet.ActiveSheet.Cells[i, 1].Text = primaryPoint.Name;
                    sheet.ActiveSheet.Cells[i, 2].Text = primaryPoint.WaterSurfaceElevation.ToString();
                    sheet.ActiveSheet.Cells[i, 3].Text = primaryPoint.WarningElevation.ToString();
                    sheet.ActiveSheet.Cells[i, 4].Text = primaryPoint.AlramElevation.ToString();
                    sheet.ActiveSheet.Cells[i, 5].Text = primaryPoint.PlanElevation.ToString();
                    sheet.ActiveSheet.Cells[i, 6].Text = primaryPoint.PeltenexWLStation.ToString();
                }
            }
            catch (Exception)
            { }
            finally
            {
                // Reattached in finally so the handler stays attached even when filling a row
                // throws.
                sheet.ActiveSheet.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(sheet_CellChanged);

            }
        }


        /// <summary>
        /// Resizes the list to match the spinner, then rebuilds the sheet, so the sheet, the
        /// spinner and the list agree on the count.
        /// </summary>
        private void numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (primaryPointList == null)
            {
                return;
            }

            // Growing adds empty points, each with an unused section number so the keys stay
            // unique.
            if (numericUpDown.Value > primaryPointList.Count)
            {
                // Example: with 2 points and the spinner at 5, three new points are added.
                int count = (int)numericUpDown.Value - primaryPointList.Count;
                for (int i = 0; i < count; i++)
                {
                    // Apart from the section number, a new point keeps whatever default values
                    // PrimaryPoint gives it.
                    PrimaryPoint item = new PrimaryPoint();
                    item.SectionNumber = this.CreateRandomSectionNumber();
                    primaryPointList.Add(item);
                }
            }
            else if (numericUpDown.Value + 1 == primaryPointList.Count)
            {
                primaryPointList.RemoveAt(primaryPointList.Count - 1);
            }
            else
            {
                // Shrinking repeatedly removes the last point, so with 5 points and Value 2,
                // indices 4, 3 and 2 are removed one by one in turn.
                for (int i = primaryPointList.Count - 1; i > (int)numericUpDown.Value - 1; i--)
                {
                    primaryPointList.RemoveAt(primaryPointList.Count - 1);
                }
            }

            this.DataBinding();
            return;
        }

        /// <summary>
        /// Loops until a free number is found, so it never ends if every number from 1 to Maximum
        /// is already a key.
        /// </summary>
        private int CreateRandomSectionNumber()
        {
            // Seeded from the clock on each call, so calls in quick succession can start from the
            // same sequence; the ContainsKey loop still keeps the result unique.
            Random r = new Random((int)DateTime.Now.Ticks);
            int number = 0;

            do
            {
                // The upper bound of Next is exclusive, so adding 1 makes Maximum itself one of
                // the possible results.
                number = r.Next(1, (int)numericUpDown.Maximum + 1);
            } while (primaryPointList.ContainsKey(number));

            return number;
        }

        private void sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            if (primaryPointList == null)
            {
                return;
            }

            // A row or column of -1 cannot index Values or match a column case, so such events are
            // ignored.
            if (e.Row == -1 || e.Column == -1)
            {
                return;
            }

            // Rows map to list entries by position, which holds only while the sheet shows the
            // list in the same sorted order.
            PrimaryPoint primaryPoint = primaryPointList.Values[e.Row];

            switch (e.Column)
            {
                case 0:
                    int tempSectionNumber;
                    // Convert.ToString turns a null cell into an empty string, so a cleared or
                    // non-numeric entry such as "abc" fails the parse and the previous number is
                    // put back.
                    if (int.TryParse(Convert.ToString(sheet.ActiveSheet.Cells[e.Row, e.Column].Value), out tempSectionNumber) == false)
                    {
                        sheet.ActiveSheet.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(sheet_CellChanged);
                        sheet.ActiveSheet.Cells[e.Row, e.Column].Value = primaryPoint.SectionNumber.ToString();
                        sheet.ActiveSheet.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(sheet_CellChanged);
                        break;
                    }
                    // The list is keyed by section number, so a changed number means removing the
                    // point and adding it back under the new key.
                    if (primaryPointList.ContainsKey(tempSectionNumber) == false)
                    {
                        // 새로은 Key로 레코드 이동
                        primaryPointList.Remove(primaryPoint);
                        // Remove runs while the point still has its old number, and Add runs after
                        // the change so the point is stored under the new one.
                        primaryPoint.SectionNumber = tempSectionNumber;
                        primaryPointList.Add(primaryPoint);
                        // A new key can move the point to a different position in the sorted
                        // order, so all rows are rebuilt to keep each row position matched to its
                        // list entry.
                        this.DataBinding();
                    }
                    else
                    {
                        Util.InfoMessage("이미 추가 되어있는 단면 번호 입니다.");
                        // Putting the old number back with the handler detached keeps this reset
                        // from being handled as another edit.
                        sheet.ActiveSheet.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(sheet_CellChanged);
                        sheet.ActiveSheet.Cells[e.Row, e.Column].Value = primaryPoint.SectionNumber.ToString();
                        sheet.ActiveSheet.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(sheet_CellChanged);
                    }
                    break;
                case 1:
                    primaryPoint.Name = sheet.ActiveSheet.Cells[e.Row, e.Column].Text;
                    break;
                case 2:
                    primaryPoint.WaterSurfaceElevation = Convert.ToDouble(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
                    break;
                case 3:
                    primaryPoint.WarningElevation = Convert.ToDouble(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
                    break;
                case 4:
                    primaryPoint.AlramElevation = Convert.ToDouble(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
                    break;
                case 5:
                    primaryPoint.PlanElevation = Convert.ToDouble(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
                    break;
                case 6:
                    // A cleared cell likewise stores 0 here.
                    primaryPoint.PeltenexWLStation = Convert.ToInt32(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
                    break;
            }
        }

        /// <summary>
        /// Binding a River points the form at its PrimaryPointList directly, so every edit below
        /// writes into the river with no separate save step; the value is assumed to be a River.
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                // The base indexer stores the object first, so the getter returns the same River
                // that the form now edits.
                base[index] = value;

                River river = value as River;
                primaryPointList = river.PrimaryPointList;
                // The spinner cannot exceed the section count, which also bounds the random
                // section numbers; with 10 sections only numbers 1 to 10 can be drawn.
                numericUpDown.Maximum = river.SectionSet.Count;

                // 단면번호 관련 CellType도 설정
                comboCellType.Items = new string[river.SectionSet.Count];
                // Combo items are 1-based section numbers, so with 3 sections the choices are "1",
                // "2" and "3".
                for (int i = 0; i < comboCellType.Items.Length; i++)
                {
                    comboCellType.Items[i] = (i + 1).ToString();
                }

                // Rows are rebuilt only after the list, the spinner limit and the combo choices
                // are all set, since DataBinding relies on all three.
                this.DataBinding();
            }
        }
    }
}
