/*
 * Shows a River's base-flow arrays in a spreadsheet grid and writes edits back into them.
 * Assigning the indexer sizes and labels the grid for single mode (one column from CurrentData) or
 * multi mode (a column from HData plus one per dam in Data). It then resizes the form, fills the
 * cells through DataBinding and applies the IsUnitPart locking, in that order. DataBinding
 * attaches sheet_Change to CellChanged, so user edits, and the value the DB button writes into
 * cell [2, 0], flow back into the arrays of the River held in data. Exceptions in each step are
 * caught and passed to TraceWriter.
 */
using DRARODOR.Configuration;
using DRARODOR.Data;
using DRARODOR.Forms;
// Riverview.Data.River을 선언하지 않으면 DRARODOR.Riverview.Data.River로부터의 사용이 애매합니다 오류가 발생
using River = COSFIM.Data.River;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using COSFIM.Data;
using System.Data.OleDb;
using COSFIM.IO.SPEC;
using FarPoint.Win.Spread.CellType;
using System.Diagnostics;
using COSFIM.Forms.Properties;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// 기저 유량을 설정 합니다.
    /// </summary>
    internal partial class BaseFlowForm : BaseForm, IUnitPart
    {
        /// <summary>
        /// Set only by the indexer setter; it stays null if the assigned object is not a River, and
        /// sheet_Change then returns early.
        /// </summary>
        private COSFIM.Data.River data;

        public BaseFlowForm()
        {
            InitializeComponent();

            // This overrides the 62-pixel row header width set in InitializeComponent.
            sheet.ActiveSheet.RowHeader.Columns.Get(0).Width = 113;

            this.Icon = Resources.baseflow1;
        }

        /// <summary>
        /// The designer does not wire this handler; DataBinding attaches it. Grid row r maps to
        /// array index r. Column 0 maps to CurrentData (single mode) or HData (multi mode), and
        /// column c &gt; 0 maps to Data[c - 1].
        /// </summary>
        private void sheet_Change(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            if (data == null) return;
            try
            {
                // A value that cannot be converted throws here, so nothing is stored and the
                // exception only reaches TraceWriter.
                double value = Convert.ToDouble(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
                if (data.IsSingleMode())
                {
                    data.CurrentData.BaseFlow[e.Row] = value;
                    // The DB button is visible only in single mode, because its query reads
                    // CurrentData.DBCode.
                    button1.Visible = true;
                }
                else
                {
                    button1.Visible = false;

                    if (e.Column == 0)
                    {
                        data.HData.BaseFlow[e.Row] = Convert.ToDouble(sheet.ActiveSheet.Cells[e.Row, 0].Value);
                    }
                    else
                    {
                        // Dams can have shorter arrays than the grid's row count, so rows past a
                        // dam's array length are ignored rather than indexed out of range.
                        if (data.Data[e.Column - 1].BaseFlow.Length > e.Row)
                        {
                            data.Data[e.Column - 1].BaseFlow[e.Row] = value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }

        }

        /// <summary>
        /// 데이터 바인딩
        /// </summary>
        private void DataBinding()
        {
            // The handler is detached while cells are filled, so writing values does not echo back
            // into data. It also keeps repeated bindings from attaching the handler twice.
            this.sheet_Sheet1.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_Change);
            try
            {
                FarPoint.Win.Spread.CellType.NumberCellType cellType = DRARODOR.Component.Sheet.NumberCellType(3);

                if (data.IsSingleMode())
                {
                    for (int r = 0; r < sheet.ActiveSheet.Rows.Count; r++)
                    {
                        // Only rows 0 and 1 get the three-decimal number cell type; other rows
                        // keep the column-level type set by the indexer.
                        if (r < 2)
                        {
                            sheet.ActiveSheet.Cells[r, 0].CellType = cellType;
                        }
                        sheet.ActiveSheet.Cells[r, 0].Value = data.CurrentData.BaseFlow[r];
                        // Columns are locked by the indexer, so each bound cell is unlocked here;
                        // IsUnitPart then relocks rows from 2 down.
                        sheet.ActiveSheet.Cells[r, 0].Locked = false;
                    }
                }
                else
                {
                    for (int r = 0; r < sheet.ActiveSheet.Rows.Count; r++)
                    {
                        if (r < 2)
                        {
                            sheet.ActiveSheet.Cells[r, 0].CellType = cellType;
                        }
                        sheet.ActiveSheet.Cells[r, 0].Value = data.HData.BaseFlow[r];
                        sheet.ActiveSheet.Cells[r, 0].Locked = false;
                    }

                    for (int c = 0; c < data.DamCount; c++)
                    {
                        for (int r = 0; r < data.Data[c].BaseFlow.Length; r++)
                        {
                            if (c < 2)
                            {
                                sheet.ActiveSheet.Cells[r, 0].CellType = cellType;
                            }
                            sheet.ActiveSheet.Cells[r, c + 1].Value = data.Data[c].BaseFlow[r];
                            sheet.ActiveSheet.Cells[r, c + 1].Locked = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
            finally
            {
                // Reattaching in finally keeps edits flowing to data even when binding throws
                // partway.
                this.sheet_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_Change);
            }
        }

        /// <summary>
        /// 침수 모드일때 유량 설정 조정
        /// </summary>
        public bool IsUnitPart
        {
            // First locks every cell from row 2 down, then unlocks by rule. Row 2 gets Locked =
            // value, and rows 3 and beyond get Locked = !value. For example, true leaves row 2
            // locked and the per-row entries editable, while false makes only row 2 editable. Rows
            // 0 and 1 are never changed. If data is null, the exception is traced.
            set
            {
                try
                {
                    for (int r = 2; r < sheet.ActiveSheet.RowCount; r++)
                    {
                        for (int c = 0; c < sheet.ActiveSheet.ColumnCount; c++)
                        {
                            sheet.ActiveSheet.Cells[r, c].Locked = true;
                        }
                    }
                    if (data.IsSingleMode())
                    {
                        for (int r = 2; r < sheet.ActiveSheet.RowCount; r++)
                        {
                            sheet.ActiveSheet.Cells[r, 0].Locked = r==2 ? value : !value;
                        }
                    }
                    else
                    {
                        for (int r = 2; r < sheet.ActiveSheet.RowCount; r++)
                        {
                            sheet.ActiveSheet.Cells[r, 0].Locked = r==2 ? value : !value;
                        }

                        for (int c = 0; c < data.DamCount; c++)
                        {
                            // Rows past a dam's array length stay locked from the first pass.
                            for (int r = 2; r < data.Data[c].BaseFlow.Length; r++)
                            {
                                sheet.ActiveSheet.Cells[r, c + 1].Locked = r == 2 ? value : !value;
                            }
                        }

                    }

                    // Colours follow the final lock state: locked cells turn DimGray, and unlocked
                    // cells clear to the default colour.
                    for (int r = 2; r < sheet.ActiveSheet.RowCount; r++)
                    {
                        for (int c = 0; c < sheet.ActiveSheet.ColumnCount; c++)
                        {
                            sheet.ActiveSheet.Cells[r, c].BackColor = sheet.ActiveSheet.Cells[r, c].Locked ? Color.DimGray : Color.Empty;
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceWriter(ex);
                }
            }
        }

#region IUnitPart 멤버
        /// <summary>
        /// Get, Set Data Object
        /// </summary>
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                // The base class stores the object first, so the getter returns it even if grid
                // setup below fails.
                base[index] = value;

                try
                {
                    this.SuspendLayout();
                    // Every later step depends on this cast; a non-River value makes data null,
                    // and the resulting exception is traced while ResumeLayout still runs.
                    this.data = value as River;

                    FarPoint.Win.Spread.CellType.NumberCellType nt = DRARODOR.Component.Sheet.NumberCellType(3);
					if (data.IsSingleMode())
					{
						// The row count follows the base-flow array length, so rows beyond the
						// designer's three come from the data.
						this.sheet.ActiveSheet.RowCount = data.CurrentData.BaseFlow.Length;
						this.sheet.ActiveSheet.ColumnCount = 1;
						this.sheet.ActiveSheet.Columns[0].Label = data.CurrentData.Name;
						this.sheet.ActiveSheet.Columns[0].Locked = true;
						this.sheet.ActiveSheet.Columns[0].CellType = nt;
						this.sheet.ActiveSheet.Columns[0].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
						this.sheet.ActiveSheet.Columns[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;

                        WLOBSSPECReader wlobsReader = null;
                        SubBasinSPECReader subBasinReader = null;
                        // Row names from row 3 onward come from a SPEC file: the water-level one
                        // keyed by the data's Name for OptionData, otherwise the sub-basin one
                        // keyed by the river Code. Both use a zero-based index r - 3.
                        if (data.CurrentData is OptionData)
                        {
                            wlobsReader = new WLOBSSPECReader(@"C:\COSFIM\GUI\WLOBS.SPEC");
                        }
                        else
                        {
                            subBasinReader = new SubBasinSPECReader(@"C:\COSFIM\GUI\SUBBASIN.SPEC");
                        }

						for (int r = 3; r < this.sheet.ActiveSheet.Rows.Count; r++)
						{
                            if (wlobsReader != null)
                            {
                                this.sheet.ActiveSheet.Rows[r].Label = wlobsReader.GetName(data.CurrentData.Name, r - 3);
                            }
                            else
                            {
                                this.sheet.ActiveSheet.Rows[r].Label = subBasinReader.GetName(data.Code, r - 3);
                            }
						}
					}
					else
					{
						this.sheet.ActiveSheet.RowCount = data.HData.BaseFlow.Length;
						this.sheet.ActiveSheet.ColumnCount = data.DamCount + 1;
						this.sheet.ActiveSheet.Columns[0].Label = data.HData.Name;
						this.sheet.ActiveSheet.Columns[0].Locked = true;
						this.sheet.ActiveSheet.Columns[0].CellType = nt;
						this.sheet.ActiveSheet.Columns[0].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
						this.sheet.ActiveSheet.Columns[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;

						for (int c = 1; c < this.sheet.ActiveSheet.ColumnCount; c++)
						{
                            this.sheet.ActiveSheet.Columns[c].Label = data.Data[c - 1].Name;
							this.sheet.ActiveSheet.Columns[c].Locked = true;
							this.sheet.ActiveSheet.Columns[c].CellType = nt;
							this.sheet.ActiveSheet.Columns[c].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
							this.sheet.ActiveSheet.Columns[c].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
						}

						// Multi mode numbers rows from 3 onward starting at 1; for example, row 3
						// is labelled "1" and row 4 "2".
						for (int r = 3; r < this.sheet.ActiveSheet.Rows.Count; r++)
						{
							this.sheet.ActiveSheet.Rows[r].Label = (r - 2).ToString();
						}
					}

					// The client size is 150 plus the sum of the column widths, by 60 plus 20 per
					// row. For example, two columns of 100 and 5 rows give 350 × 160.
					double w = 150;
					double h = 60;

					foreach (FarPoint.Win.Spread.Column c in this.sheet.ActiveSheet.Columns)
					{
						w += c.Width;
					}

					h += 20 * sheet.ActiveSheet.RowCount;

					this.ClientSize = new Size((int)w, (int)h);

                    // DataBinding must run after the grid is resized and typed, and before
                    // IsUnitPart, which relocks cells that binding unlocked.
                    DataBinding();

                    IsUnitPart = data.IsUnityPart;
                }
                catch (Exception ex)
                {
                    TraceWriter(ex);
                }
                finally
                {
                    this.ResumeLayout();
                }
           }
        }
#endregion



        /// <summary>
        /// Looks up one value for the HData start date and the CurrentData dam code, and writes it
        /// into cell [2, 0]. That write raises CellChanged, so sheet_Change stores the value into
        /// the data.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            string srcName = "baseQ";

            sb.Append("select ETCIQTY1 from DUADTDAMIF ");
            sb.Append("where OBSYMD = ? ");
            sb.Append("and DAMCD = ? ");

			// The account is the Database server kind's, the second entry of DataBaseInfo.txt. Without
			// that file the connection has no account, so the query fails and the sheet stays as it is.
			string dbSource = "Data Source=cosfim";
			string infoFile = @"C:\COSFIM\GUI\SYSTEMFILE\DataBaseInfo.txt";
			if (System.IO.File.Exists(infoFile))
			{
				COSFIM.Provider.DataSource source = (new DRARODOR.Serialization(DRARODOR.Serialization.SerializationType.Binary).DeSerialize(infoFile) as COSFIM.Provider.DataSourceList)[1];
				dbSource = string.Format("Data Source={0};User id={1};Password={2}", source.ServiceName, source.ServiceID, source.ServicePWD);
			}

            OleDbConnection conn = new OleDbConnection("Provider=OraOLEDB.Oracle;" + dbSource);
            OleDbDataAdapter oda = new OleDbDataAdapter(sb.ToString(), conn);
            // OLE DB binds "?" placeholders by position, so these two parameters must be added in
            // the order the query uses them; the names are not matched.
            oda.SelectCommand.Parameters.AddWithValue("@OBSYMD", data.HData.StartTime.ToString("yyyyMMdd"));
            // A null DBCode is sent as DBNull, which matches no row, so cell [2, 0] becomes 0.
            oda.SelectCommand.Parameters.AddWithValue("@DAMCD", (object)data.CurrentData.DBCode ?? DBNull.Value);

            DataSet ds = new DataSet();
            try
            {
                // On a query failure only the SQL text is traced; the DataSet has no table, so the
                // method returns at the null check below without touching the sheet.
                oda.Fill(ds, srcName);
            }
            catch (Exception)
            {
                Trace.WriteLine(sb.ToString() + Environment.NewLine, "쿼리 실패");
            }
            finally
            {
                if (conn != null) conn.Dispose();
                if (oda != null) oda.Dispose();
            }

            DataTable dt = ds.Tables[srcName];
            if (dt == null) return;
            ds.Tables.Remove(srcName);

            // No row or a NULL column value is written as 0 rather than leaving the previous
            // value.
            if (dt.Rows.Count == 0 || dt.Rows[0][0] is DBNull)
            {
                sheet.ActiveSheet.Cells[2, 0].Value = 0d;
                return;
            }

            sheet.ActiveSheet.Cells[2, 0].Value = Convert.ToDouble(dt.Rows[0][0]);
        }


    }
}
