/*
 * Shows a river's hydrologic time series in an editable grid and plots one chosen column in a
 * separate chart window. Assigning a River through DataForm's indexer takes its stream set, binds
 * the set's table to the grid, writes timestamps into the first column and fills the combo box
 * with the value-column labels. Cell edits are written back into the stream set's upstream,
 * downstream or inner-stream arrays according to the column. Choosing a combo entry or pressing
 * the graph button copies that column into a new two-column table and gives it to a fresh
 * WLChartForm, which replaces the previous window and keeps its place and size.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using DRARODOR.Forms;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;
using static DRARODOR.Util;
using DRARODOR.Configuration;
using DRARODOR.Component;

using COSFIM.Controls;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.DrawingSpace;

using FLDWAV.Data;

namespace FLDWAV.Forms
{
    #region WLChartForm
    /// <summary>
    /// Chart window that draws one line series. DataString must be set before DataSource, because
    /// DataSource reads the left-axis caption to decide the series title and colour.
    /// </summary>
    internal class WLChartForm : BaseForm
    {
        private DataChart chart;
        private System.ComponentModel.IContainer components;

        public WLChartForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the chart from a table whose column 0 is DateTime and column 1 is double. Any
        /// other column types make the casts at 71 throw. A caption containing "유량" (flow) gives a
        /// red flow series. Any other caption gives a blue water-level series.
        /// </summary>
        public DataTable DataSource
        {
            set
            {
                // Repainting stays off while the points are added and is turned back on at 77.
                chart.AutoRepaint = false;
                chart.Series.Clear();

				Steema.TeeChart.Styles.FastLine s = new Steema.TeeChart.Styles.FastLine();
				if (chart.Axes.Left.Title.Caption.IndexOf("유량") > -1)
				{
					s.Title = "유량";
					s.Color = Color.Red;
				}
				else
				{
					s.Title = "수위";
					s.Color = Color.Blue;
				}
				s.LinePen.Width = 2;
                s.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;

                chart.Title = value.TableName;
				if (chart.Axes.Left.Title.Caption.IndexOf("유량") > -1)
				{
					this.Text = value.TableName + " 유량자료";
				}
				else
				{
					this.Text = value.TableName + " 수위자료";
				}
                chart.Series.Add(s);

                for (int i = 0; i < value.Rows.Count; i++)
                {
                    DataRow row = value.Rows[i];
                    // chart[0] is the series added at 66, because Series was cleared at 41.
                    chart[0].Add((DateTime)row[0], (double)row[1]);
                }

                COSFIM.Controls.WLChartAxisManage manager = new COSFIM.Controls.WLChartAxisManage();
                manager.Calc(chart.Axes.Left);

                chart.AutoRepaint = true;

                // Every assignment of DataSource also makes the window visible.
                this.Show();
            }
        }

        public string DataString
        {
            set
            {
                chart.Axes.Left.Title.Caption = value;
            }
        }

        /// <summary> 
        /// 사용중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 디자이너에서 생성한 코드
		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WLChartForm));
            this.chart = new FLDWAV.Forms.DataChart();
            this.SuspendLayout();
            // 
            // chart
            // 
            this.chart.Aspect.View3D = false;
            this.chart.Axes.Bottom.AxisPen.Visible = false;
            this.chart.Axes.Bottom.AxisPen.Width = 0;
            this.chart.Axes.Bottom.Labels.DateTimeFormat = "dd일HH시";
            this.chart.Axes.Bottom.Labels.ValueFormat = "dd일HH시";
            this.chart.Axes.Bottom.MinorTicks.Visible = false;
            this.chart.Axes.Bottom.Ticks.Visible = false;
            this.chart.Axes.Bottom.Title.Caption = "날짜";
            this.chart.Axes.Bottom.Title.Lines = new string[] {
        "날짜"};
            this.chart.Axes.Bottom.Title.Visible = false;
            this.chart.Axes.Left.AxisPen.Width = 0;
            this.chart.Axes.Left.Labels.RoundFirstLabel = false;
            this.chart.Axes.Left.MinorTicks.Visible = false;
            this.chart.Axes.Left.Ticks.Visible = false;
            this.chart.Axes.Left.Title.Caption = "수위(m)";
            this.chart.Axes.Left.Title.Lines = new string[] {
        "수위(m)"};
            this.chart.Axes.Left.Title.Visible = false;
            this.chart.Axes.Right.AxisPen.Width = 0;
            this.chart.Axes.Right.Labels.RoundFirstLabel = false;
            this.chart.Axes.Right.MinorTicks.Visible = false;
            this.chart.Axes.Right.Ticks.Visible = false;
            this.chart.Axes.Right.Title.Visible = false;
            this.chart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.chart.ChartLineFormat = "0.0";
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart.Header.Lines = new string[] {
        "TeeChart"};
            this.chart.IsSeriesValueChange = false;
            this.chart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.chart.Legend.CheckBoxes = true;
            this.chart.Legend.FontSeriesColor = true;
            this.chart.Legend.Shadow.Visible = false;
            this.chart.Legend.Symbol.Visible = false;
            this.chart.Legend.Transparent = true;
            this.chart.Location = new System.Drawing.Point(0, 0);
            this.chart.Name = "chart";
            this.chart.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(252)))));
            this.chart.Size = new System.Drawing.Size(440, 297);
            this.chart.TabIndex = 1;
            this.chart.UseXValueDateTime = true;
            // 
            // WLChartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 297);
            this.Controls.Add(this.chart);
            this.Name = "WLChartForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "수위자료";
            this.ResumeLayout(false);

		}
		#endregion
    }
    #endregion

	#region DataForm
	internal class DataForm : DRARODOR.Forms.BaseForm
	{
		/// <summary>
		/// Stream set of the River assigned through the indexer. It is null until then, so
		/// CellChanged ignores edits.
		/// </summary>
		private IStreamSet stream;
		private DRARODOR.Component.Sheet sheet;
		private FarPoint.Win.Spread.SheetView sheet_Sheet1;
		private DRARODOR.Controls.Default.DefaultCheckBox checkBox_IsEmptyText;
		private DRARODOR.Controls.Default.DefaultImageButton button_ShowGraph;
		private System.Windows.Forms.ComboBox comboBox_NameList;
		/// <summary>
		/// Current chart window. ShowGraph disposes it and replaces it each time it runs.
		/// </summary>
		private WLChartForm subForm;
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public DataForm()
		{
			// 이 호출은 Windows Form 디자이너에 필요한다.
			InitializeComponent();
			// InitializeComponent(); 호출 다음에 초기화 작업을 추가한다.
			// 007/04/12 formdesigner에서 오류로 AutofitColumn 관련 기능을 초기화코딩에서 보완
			this.sheet.ActiveSheet.RowCount = 0;
			// Column 0 holds the time. Column 1 is upstream, column 2 is downstream, and the
			// header at column 3 is widened by DataBinding to span every inner stream.
			this.sheet.ActiveSheet.ColumnCount = 4;
			// Header row 0 holds the group captions. Row 1 holds the per-column labels that
			// DataBinding copies into the combo box.
			this.sheet.ActiveSheet.ColumnHeader.RowCount = 2;
            this.sheet.ActiveSheet.ColumnHeader.Cells[0, 1].Text = "상류단(㎥/s)";
            this.sheet.ActiveSheet.ColumnHeader.Cells[0, 2].Text = "하류단(EL.m)";
			this.sheet.ActiveSheet.ColumnHeader.Cells[0, 3].Text = "지천(㎥/s)";
			this.sheet.ActiveSheet.RowHeader.Visible = false;
			this.sheet.ActiveSheet.Columns[0].Width = 120;
			this.sheet.ActiveSheet.Columns[0].BackColor = Color.FromArgb(107, 105, 105);
			this.sheet.ActiveSheet.Columns[0].ForeColor = Color.White;
			this.sheet.ActiveSheet.ColumnHeader.Cells[0, 0].Text = "일시";
			this.sheet.ActiveSheet.ColumnHeader.Cells[0, 0].RowSpan = 2;
			this.sheet.ActiveSheet.ColumnHeader.Rows.Get(0).Height = 40;
			this.sheet.ActiveSheet.ColumnHeader.Rows.Get(1).Height = 40;
			this.sheet.ActiveSheet.FrozenColumnCount = 1;
            
		}

		#region 바인딩
		/// <summary>
		/// Runs from the indexer setter. The DataSource is set to null first so the grid drops its
		/// old columns before the new table is bound.
		/// </summary>
		private void DataBinding()
		{
			// 007/04/12 formdesigner에서 오류로 나누어져 있던 코딩을 통합
			this.sheet.ActiveSheet.DataSource = null;
			this.sheet.ActiveSheet.DataSource = CreateDataTable();
			this.sheet.ActiveSheet.ColumnHeader.Cells[0, 3].ColumnSpan = stream.InnerStreamCount;

			for (int i = 0; i < this.sheet.ActiveSheet.Columns.Count; i++)
			{
				this.sheet.ActiveSheet.SetColumnWidth(i, (i == 0) ? 120 : 80);
			}

			// Column 1, column 2 and each inner-stream column from 3 onward all share the numeric
			// cell type created for column 1.
			this.sheet.ActiveSheet.Columns[1].CellType = DRARODOR.Component.Sheet.NumberCellType(2);
			this.sheet.ActiveSheet.Columns[2].CellType = this.sheet.ActiveSheet.Columns[1].CellType;
			// The date column is locked, so CellChanged only receives edits to value columns.
			this.sheet.ActiveSheet.Columns[0].Locked = true;
			this.sheet.ActiveSheet.Columns[0].Font = new Font("굴림", 9, FontStyle.Bold);

			for (int i = 0; i < stream.InnerStreamCount; i++)
			{
				this.sheet.ActiveSheet.Columns[i + 3].CellType = this.sheet.ActiveSheet.Columns[1].CellType;
			}

			foreach (Column column in this.sheet.ActiveSheet.Columns)
			{
				column.HorizontalAlignment = CellHorizontalAlignment.Center;
				column.VerticalAlignment = CellVerticalAlignment.Center;
			}

			try
			{
				// The handler is detached while the combo box is refilled, so Clear and
				// SelectedIndex = 0 do not open a chart during binding. The finally block
				// reattaches it even if refilling throws.
				this.comboBox_NameList.SelectedIndexChanged -= new EventHandler(comboBox_NameList_SelectedIndexChanged);

				this.comboBox_NameList.Items.Clear();
				for (int i = 1; i < this.sheet.ActiveSheet.ColumnCount; i++)
				{
					// Combo item k stands for sheet column k+1. ShowGraph relies on this mapping
					// when it reads index + 1.
					this.comboBox_NameList.Items.Add(this.sheet.ActiveSheet.GetColumnLabel(1, i).Replace(Environment.NewLine, "-"));
				}
				if (this.comboBox_NameList.Items.Count > 0)
				{
					this.comboBox_NameList.SelectedIndex = 0;
				}
			}
			finally
			{
				this.comboBox_NameList.SelectedIndexChanged += new EventHandler(comboBox_NameList_SelectedIndexChanged);
			}
		}

		/// <summary>
		/// Overwrites column 0 of the stream set's own table with text timestamps, where row i gets
		/// Start plus i × TimeUnit minutes. The start is moved back one unit first so that the
		/// first step lands on Start. For example, Start 09:00 with TimeUnit 60 gives 09:00, 10:00,
		/// 11:00. The object at index 0 must be a River.
		/// </summary>
		private DataTable CreateDataTable()
		{
			DataTable tb = stream.DataSource;
			River river = this[0] as River;

			DateTime dt = river.Start;
			dt = dt.AddMinutes(river.TimeUnit * -1);

			for (int i = 0; i < tb.Rows.Count; i++)
			{
				dt = dt.AddMinutes(river.TimeUnit);
				tb.Rows[i][0] = dt.ToString("yyyy-MM-dd HH:mm");
			}

			return tb;
		}
		#endregion

		#region Event
		private void sheet_Sheet_CellChanged(object sender, SheetViewEventArgs e)
		{
			if(stream == null) return;

			// A row or column of -1 means a header was changed, so the edit is ignored.
			if (e.Row == -1 || e.Column == -1) return;

			double d = Convert.ToDouble(this.sheet.ActiveSheet.Cells[e.Row, e.Column].Value);

			switch (e.Column)
			{
				case 1:
					stream.UpStream[e.Row] = d;
					break;
				case 2:
					stream.DownStream[e.Row] = d;
					break;
				default:
					// Sheet column 3 maps to Streams[0], column 4 to Streams[1], and so on.
					stream.Streams[e.Column - 3][e.Row] = d;
					break;
			}
		}
		#endregion

		/// <summary>
		/// 인덱서가 작동할때 발생하는 Event 이다.
		/// </summary>
		public override DRARODOR.Data.IDataObject this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				// The base slot is set before DataBinding runs, because CreateDataTable reads
				// this[0] and stream must already hold the new set.
				base[index] = value;

				River river = value as River;
				stream = river.StreamSet;

				DataBinding();
			}
		}

		private void checkBox_IsEmptyText_CheckedChanged(object sender, EventArgs e)
		{
			bool isEmpty = this.checkBox_IsEmptyText.Checked;
			this.checkBox_IsEmptyText.Text = isEmpty ? "0.0 <- NULL" : "0.0 -> NULL";
			SetEmptyMode(isEmpty);
		}

		/// <summary>
		/// Walks every row and every column after column 0 of the bound table. When isEmpty is
		/// true, non-null zeros become DBNull. When it is false, DBNull becomes 0. Any exception is
		/// traced and swallowed, and layout is resumed in every case.
		/// </summary>
		private void SetEmptyMode(bool isEmpty)
		{
			this.sheet.SuspendLayout();
			try
			{
				DataTable table = this.sheet.DataSource as DataTable;
				for (int i = 0; i < table.Rows.Count; i++)
				{
					// Each row's changes are grouped between BeginEdit and EndEdit.
					table.Rows[i].BeginEdit();
					for (int j = 1; j < table.Columns.Count; j++)
					{
						if (isEmpty)
						{
							if (!(table.Rows[i][j] is DBNull) && Convert.ToDouble(table.Rows[i][j]) == 0)
							{
								table.Rows[i][j] = DBNull.Value;
							}
						}
						else
						{
							if (table.Rows[i][j] is DBNull)
							{
								table.Rows[i][j] = 0;
							}
						}
					}
					table.Rows[i].EndEdit();
				}
			}
			catch (Exception exception)
			{
				TraceWriter(exception);
			}
			finally
			{
				this.sheet.ResumeLayout();
			}
		}

		private void comboBox_NameList_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowGraph();
		}

		#region 그래프 표시
		private void button_ShowGraph_Click(object sender, EventArgs e)
		{
			ShowGraph();
		}

		/// <summary>
		/// Builds a table named after the selected combo item. Index 1 (downstream, sheet column 2)
		/// is treated as water level, and every other index as flow. For example, index 0 charts
		/// sheet column 1 as upstream flow.
		/// </summary>
		private void ShowGraph()
		{
			int index = this.comboBox_NameList.SelectedIndex;
			if (index < 0) return;
			DataTable table = new DataTable(this.comboBox_NameList.Items[index].ToString());

			Point point = Point.Empty;
			Size size = Size.Empty;
			// The old window's location and size are carried over to the new one. A window at
			// (0,0) counts as empty at 431 and is not restored there.
			if (this.subForm != null)
			{
				point = this.subForm.Location;
				size = this.subForm.Size;
				this.subForm.Dispose();
			}

			this.subForm = new WLChartForm();

			table.Columns.Add("날짜", typeof(DateTime));
			if (index == 1)
			{
				table.Columns.Add("수위", typeof(double));
				this.subForm.DataString = "수위(EL. m)";
			}
			else
			{
				table.Columns.Add("유량", typeof(double));
				this.subForm.DataString = "유량(㎥/s)";
			}

			DataTable table2 = this.sheet.DataSource as DataTable;
			for (int i = 0; i < table2.Rows.Count; i++)
			{
				DataRow row = table.NewRow();
				// Column 0 holds the "yyyy-MM-dd HH:mm" text written by CreateDataTable, which is
				// parsed back into a date here.
				string d1 = table2.Rows[i][0].ToString(); // yyyy-MM-dd HH:mm
				DRARODOR.Data.SimpleDateTime sd = new DRARODOR.Data.SimpleDateTime(d1);
				row[0] = sd.Date;
				object val = table2.Rows[i][index + 1];
				if (val is DBNull)
				{
					// Null cells are plotted as 0.
					row[1] = 0;
				}
				else
				{
					row[1] = Convert.ToDouble(val);
				}

				table.Rows.Add(row);
			}

			if (!point.IsEmpty)
			{
				this.subForm.Location = point;
			}
			if (!size.IsEmpty)
			{
				this.subForm.Size = size;
			}

			// Assigned after DataString (403/408) so that the series picks up the matching title
			// and colour. This assignment also shows the window.
			this.subForm.DataSource = table;

			// Returns focus to the grid window after the chart window appears.
			this.Activate();
		}
		#endregion

		/// <summary> 
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">관리되는 리소스가 삭제되어야 하면 true이고, 그렇지 않으면 false입니다.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			// The chart window is disposed whatever the value of disposing.
			if (this.subForm != null)
			{
				this.subForm.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// 디자이너 지원에 필요한 메서드이다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataForm));
            this.sheet = new DRARODOR.Component.Sheet();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.checkBox_IsEmptyText = new DRARODOR.Controls.Default.DefaultCheckBox();
            this.button_ShowGraph = new DRARODOR.Controls.Default.DefaultImageButton();
            this.comboBox_NameList = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            this.SuspendLayout();
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 0;
            this.sheet_Sheet1.RowCount = 0;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";

            this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_Sheet1.RowHeader.Columns.Get(0).Width = 40F;

            this.sheet_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";

            this.sheet_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_Sheet_CellChanged);
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // sheet
            // 
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "sheet, Sheet1, Row 0, Column 0, ";
            this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.Location = new System.Drawing.Point(8, 38);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.Size = new System.Drawing.Size(728, 514);
            this.sheet.TabIndex = 1;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = tipAppearance1;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // checkBox_IsEmptyText
            // 
            this.checkBox_IsEmptyText.ForeColor = System.Drawing.Color.Sienna;
            this.checkBox_IsEmptyText.Location = new System.Drawing.Point(140, 7);
            this.checkBox_IsEmptyText.Name = "checkBox_IsEmptyText";
            this.checkBox_IsEmptyText.Size = new System.Drawing.Size(96, 24);
            this.checkBox_IsEmptyText.TabIndex = 66;
            this.checkBox_IsEmptyText.Text = "0.0 -> NULL";
            this.checkBox_IsEmptyText.CheckedChanged += new System.EventHandler(this.checkBox_IsEmptyText_CheckedChanged);
            // 
            // button_ShowGraph
            // 
            this.button_ShowGraph.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_ShowGraph.FocusRectangleEnabled = true;
            this.button_ShowGraph.Image = null;
            this.button_ShowGraph.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_ShowGraph.ImageBorderEnabled = false;
            this.button_ShowGraph.ImageDropShadow = false;
            this.button_ShowGraph.ImageFocused = null;
            this.button_ShowGraph.ImageInactive = null;
            this.button_ShowGraph.ImageMouseOver = null;
            this.button_ShowGraph.ImageNormal = global::FLDWAV.Core.Properties.Resources.graph;
            this.button_ShowGraph.ImagePressed = null;
            this.button_ShowGraph.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_ShowGraph.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_ShowGraph.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_ShowGraph.Location = new System.Drawing.Point(110, 8);
            this.button_ShowGraph.Name = "button_ShowGraph";
            this.button_ShowGraph.OffsetPressedContent = true;
            this.button_ShowGraph.Size = new System.Drawing.Size(24, 23);
            this.button_ShowGraph.StretchImage = false;
            this.button_ShowGraph.TabIndex = 69;
            this.button_ShowGraph.TextDropShadow = true;
            this.button_ShowGraph.Click += new System.EventHandler(this.button_ShowGraph_Click);
            // 
            // comboBox_NameList
            // 
            this.comboBox_NameList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NameList.Location = new System.Drawing.Point(8, 9);
            this.comboBox_NameList.Name = "comboBox_NameList";
            this.comboBox_NameList.Size = new System.Drawing.Size(96, 20);
            this.comboBox_NameList.TabIndex = 68;
            this.comboBox_NameList.SelectedIndexChanged += new System.EventHandler(this.comboBox_NameList_SelectedIndexChanged);
            // 
            // DataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 561);
            this.Controls.Add(this.button_ShowGraph);
            this.Controls.Add(this.comboBox_NameList);
            this.Controls.Add(this.checkBox_IsEmptyText);
            this.Controls.Add(this.sheet);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataForm";
            this.Text = "수문자료보기";
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
	#endregion
}
