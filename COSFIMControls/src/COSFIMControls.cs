/*
 * Edits a grid of per-station values over time and writes each change back into the data object.
 * Assigning the indexer takes the option data at index 0 and its Baobs member. It shows the radar
 * label and button when the data is flagged as radar, and for radar data it marks coded stations
 * and queries through the provider. DataBinding then copies the data into the sheet. Cell edits
 * flow back through sheet_CellChanged, and spinner changes resize the data and rebind.
 * PatternComboCellType fills a combo cell with the names of the forecast rainfall pattern enum.
 */
using System;
using System.Windows.Forms;

namespace COSFIM.Controls
{
	#region Baobs

		

	/// <summary>
	/// Grid editor for per-station rainfall over time, bound through the indexer to the Baobs
	/// member of the option data at index 0.
	/// </summary>
	public class Baobs : DRARODOR.Controls.BaseControl
	{
		/// <summary>
		/// One border instance is shared by every header cell that HeaderSetting marks.
		/// </summary>
		private FarPoint.Win.DoubleLineBorder doubleLineBorder = new FarPoint.Win.DoubleLineBorder(System.Drawing.SystemColors.WindowFrame);
		
		/// <summary>
		/// These stay null until the indexer is assigned; the event handlers test data for null so
		/// that events arriving earlier are ignored.
		/// </summary>
		private COSFIM.Data.BaseOptionData optionData = null;
		private COSFIM.Data.Baobs data = null;
		private COSFIM.Provider.BaseProvider provider = null;

		private System.ComponentModel.IContainer components;
		private DRARODOR.Component.Sheet sheet;
		private FarPoint.Win.Spread.SheetView sheet_Sheet1;
		private COSFIM.Controls.NumericUpDownEx numericUpDown;
		private DRARODOR.Controls.Default.DefaultLabel label_IsRadar;
		private DRARODOR.Controls.Default.DefaultButton button_Init;
		private System.Windows.Forms.ToolTip toolTip1;

		public Baobs() : base()
		{
			InitializeComponent();

			// This overrides the width of 40 set in InitializeComponent, because the row headers
			// carry the time labels written by RowHeaderRender.
			this.sheet.ActiveSheet.RowHeader.Columns[0].Width = 120f;
		}

		private void DataBinding()
		{
			try
			{
				// Detach CellChanged while filling cells so the writes below are not copied back
				// into the data or checked as user input; finally always reattaches it.
				this.sheet_Sheet1.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_CellChanged);

				this.SuspendLayout();
				
				// Rows are time steps (DataCount) and columns are stations, so cell [row, col]
				// maps to data[col][row].
				this.sheet.ActiveSheet.RowCount = this.data.DataCount;
				this.sheet.ActiveSheet.ColumnCount = this.data.Data.Count;

				for (int nRow = 0; nRow < this.sheet.ActiveSheet.RowCount; nRow++)
					for (int nCol = 0; nCol < this.sheet.ActiveSheet.ColumnCount; nCol++)
						this.sheet.ActiveSheet.Cells[nRow, nCol].Value = this.data[nCol][nRow];

				for (int nCol = 0; nCol < this.sheet.ActiveSheet.ColumnCount; nCol++)
				{
					// Column labels are 1-based station numbers, e.g. column 0 shows "1".
					this.sheet.ActiveSheet.Columns[nCol].Label = (nCol + 1).ToString();
					this.sheet.ActiveSheet.Columns[nCol].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
					this.sheet.ActiveSheet.Columns[nCol].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
				}

				// Row headers are time labels starting at the start date plus multiples of the
				// time unit.
				RowHeaderRender.Render(this.sheet.ActiveSheet, this.optionData.StartTime.Date, optionData.TimeUnit);

				// NumericUpDown 설정
				this.numericUpDown.Text = this.data.DataCount.ToString();
			}
			catch (Exception ex)
			{
				// Only the message is traced, so a failure can leave the grid partly filled; the
				// finally block still restores layout and the handler.
				System.Diagnostics.Trace.WriteLine(ex.Message + Environment.NewLine, "Baobs Control - DataBinding");
			}
			finally
			{
				this.ResumeLayout(true);
				this.sheet_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_CellChanged);
			}
		}

		private void RadarPart()
		{
			HeaderSetting();
			GetRadarData();
		}

		private void HeaderSetting()
		{
			// Only stations with a non-empty code get the black, double-bordered header that marks
			// them as radar stations.
			for (int i = 0; i < this.data.Count; i++)
				if (data.NumberToCode(i + 1) != string.Empty)
				{
					// Column i is station number i + 1, because NumberToCode takes a 1-based
					// number; for example, column 0 asks for the code of station 1.
					this.sheet.ActiveSheet.ColumnHeader.Cells.Get(0, i).BackColor = System.Drawing.Color.Black;
					this.sheet.ActiveSheet.ColumnHeader.Cells.Get(0, i).Border = doubleLineBorder;
				}
		}

		private void GetRadarData()
		{
			// The query spans the option's start time through its current time, stepped by the
			// option's time unit.
			this.data.Query(provider, optionData.StartTime, optionData.CurrentTime, optionData.TimeUnit);
		}


		private void sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
		{
			if (this.data == null)
				return;

			// -1 marks a header row or column, which has no data slot.
			if (e.Row == -1 || e.Column == -1)
				return;

			double rainfall = 0;

			try
			{
				rainfall = Convert.ToDouble(this.sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
			}
			catch
			{
				// A value that cannot be converted is stored as 0 in both the cell and the data,
				// and the user is told.
				rainfall = 0;
				this.sheet.ActiveSheet.Cells[e.Row, e.Column].Value = 0d;
				DRARODOR.Util.InfoMessage("오류값 입력이 발생하였습니다. 0으로 자동 보정합니다.");
			}


			// The indexing is column first and then row, the same layout DataBinding reads.
			this.data[e.Column][e.Row] = rainfall;
		}

		private void numericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.data == null)
				return;

			// The spinner is limited to 1..2000, so the count never reaches zero from here.
			this.data.Count = (int)this.numericUpDown.Value;

			// Rebinding makes the row count and the spinner text follow the data's DataCount after
			// the change.
			DataBinding();
		}

		private void QueryStart(object sender, System.EventArgs e)
		{
			// These handlers only act when raised off the UI thread; a query raised on the UI
			// thread skips the hide and rebind.
			if (this.InvokeRequired)
			{
				// Invoke is synchronous, so the grid is already hidden before the raising thread
				// continues its query.
				this.Invoke(new MethodInvoker(
					delegate()
					{
						this.sheet.Visible = false;
						this.sheet.ActiveSheet.DataSource = null;										
					}));
			}
		}

		private void QueryEnd(object sender, System.EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(
					delegate()
					{
						// The grid is filled before it is made visible again, so the stale or
						// empty grid is never shown.
						DataBinding();
						this.sheet.Visible = true;										
					}));
			}
		}

		
		public override DRARODOR.Data.IDataObject this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				base[index] = value;

				// Setting the data source rebinds everything, so it must come after the base
				// stores the value.
				this.optionData = this[0] as COSFIM.Data.BaseOptionData;
				// Index 0 must hold a BaseOptionData; with any other object the as cast yields
				// null and this line throws.
				this.data = optionData.Baobs;

				this.label_IsRadar.Visible = this.data.IsRadar;
				this.button_Init.Visible = this.data.IsRadar;


				// The radar query runs before DataBinding below, so the grid shows the queried
				// values.
				if (this.data.IsRadar)
					RadarPart();

				// Remove before adding so repeated assignments do not stack duplicate handlers.
				this.data.QueryStart -= new EventHandler(QueryStart);
				this.data.QueryEnd -= new EventHandler(QueryEnd);

				DataBinding();

				this.data.QueryStart += new EventHandler(QueryStart);
				this.data.QueryEnd += new EventHandler(QueryEnd);
			}
		}

		/// <summary>
		/// This is write-only. Set it before assigning radar data or clicking Init, because both
		/// pass the current value to Query.
		/// </summary>
		public COSFIM.Provider.BaseProvider Provider
		{
			set { this.provider = value; }
		}

		private void button_Init_Click(object sender, EventArgs e)
		{
			// The extra false argument reloads from the database and drops edits made in the grid.
			data.Query(provider, optionData.StartTime, optionData.CurrentTime, optionData.TimeUnit, false);
			// The rebind is explicit because the QueryEnd handler rebinds only when it is raised
			// off the UI thread.
			DataBinding();
		}

		public void PerformInitClick()
		{
			// PerformClick raises Click only when the button can be selected, so nothing happens
			// while button_Init is hidden for non-radar data.
			this.button_Init.PerformClick();
		}
		
		#region Component Designer generated code
		/// <summary>
		/// The components container owns toolTip1, so disposing it also releases the tooltip.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Designer 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			FarPoint.Win.Spread.TipAppearance tipAppearance3 = new FarPoint.Win.Spread.TipAppearance();
			this.sheet = new DRARODOR.Component.Sheet();
			this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
			this.label_IsRadar = new DRARODOR.Controls.Default.DefaultLabel();
			this.button_Init = new DRARODOR.Controls.Default.DefaultButton();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// sheet
			// 
			this.sheet.About = "2.5.2007.2005";
			this.sheet.AccessibleDescription = "sheet, Sheet1, Row 0, Column 0, ";
			this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
			this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.sheet.Location = new System.Drawing.Point(4, 28);
			this.sheet.Name = "sheet";
			this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
			this.sheet.ShowShape = true;
			this.sheet.Size = new System.Drawing.Size(280, 200);
			this.sheet.TabIndex = 3;
			tipAppearance3.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			tipAppearance3.ForeColor = System.Drawing.SystemColors.InfoText;
			this.sheet.TextTipAppearance = tipAppearance3;
			this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			// 
			// sheet_Sheet1
			// 
			this.sheet_Sheet1.Reset();
			this.sheet_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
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
			this.sheet_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_CellChanged);
			this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// numericUpDown
			// 
			this.numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown.Location = new System.Drawing.Point(4, 4);
			this.numericUpDown.Maximum = new decimal(new int[] {
            2000,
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
			this.numericUpDown.TabIndex = 2;
			this.numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// label_IsRadar
			// 
			this.label_IsRadar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label_IsRadar.AutoSize = true;
			this.label_IsRadar.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.label_IsRadar.ForeColor = System.Drawing.Color.Sienna;
			this.label_IsRadar.Location = new System.Drawing.Point(130, 8);
			this.label_IsRadar.Name = "label_IsRadar";
			this.label_IsRadar.Size = new System.Drawing.Size(75, 12);
			this.label_IsRadar.TabIndex = 4;
			this.label_IsRadar.Text = "레이더 강우";
			// 
			// button_Init
			// 
			this.button_Init.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Init.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Init.Location = new System.Drawing.Point(211, 3);
			this.button_Init.Name = "button_Init";
			this.button_Init.Size = new System.Drawing.Size(56, 23);
			this.button_Init.TabIndex = 43;
			this.button_Init.Text = "초기화";
			this.toolTip1.SetToolTip(this.button_Init, "변경을 무시하고 데이터베이스에서 강우량을 조회합니다.");
			this.button_Init.Click += new System.EventHandler(this.button_Init_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 0;
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.InitialDelay = 10;
			this.toolTip1.ReshowDelay = 0;
			// 
			// Baobs
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.button_Init);
			this.Controls.Add(this.label_IsRadar);
			this.Controls.Add(this.sheet);
			this.Controls.Add(this.numericUpDown);
			this.Name = "Baobs";
			this.Size = new System.Drawing.Size(288, 232);
			((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}

	#endregion

	#region PatternComboCellType

	public class PatternComboCellType : ImageComboCellType
	{
		

		public PatternComboCellType(System.Windows.Forms.ImageList imageList)
			: base(imageList)
		{
			// Item i is the enum value i + 1, so the enum must number its members consecutively
			// from 1.
			string[] patterns = System.Enum.GetNames(typeof(COSFIM.Data.ForecastRainfallPattern));

			// There is one item per enum name, so adding an enum member adds a combo item.
			base.Items = new string[patterns.Length];
			base.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.String;

			// Example: if the enum has members numbered 1, 2 and 3, the items are their names in
			// that order; a value i + 1 the enum does not define would show as its number.
			for (int i = 0; i < base.Items.Length; i++)
				base.Items[i] = ((COSFIM.Data.ForecastRainfallPattern)(i + 1)).ToString();
		}
	}

	#endregion

} 
