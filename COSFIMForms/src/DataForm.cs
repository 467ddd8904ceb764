/*
 * Shows a river's hydrological data as a multi-sheet spreadsheet, one sheet per DataTable in the
 * queried DataSet: sheet 0 holds rainfall, sheet 1 water level, and sheets 2 and up hold dams. The
 * river must be assigned at indexer slot 0 before the provider at slot 1, because assigning the
 * provider runs OnSearch. OnSearch reads the BLC file, queries the river's period and binds the
 * result through DataBinding. Each cell edit that passes the COSFIMSheetView value check reaches
 * sheet_Change, which builds one SQL text per edited cell into updateDictionary. The DB save
 * button runs UpDateData on a worker thread, which sends the queued queries and takes new
 * snapshots; the form also draws charts, exports and imports Excel files, and swaps 0.0 and NULL.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using DRARODOR;
using DRARODOR.Data;
using DRARODOR.Forms;
using DRARODOR.IO;
using DRARODOR.Process;

using COSFIM.Data;
using COSFIM.IO;
using COSFIM.Provider;
using Exception = System.Exception;

namespace COSFIM.Forms
{
	public class DataForm : BaseForm
	{
		#region Spread 예외처리용 클리스
		/// <summary>
		/// Spreadsheet control whose window-procedure exceptions are written to the trace output
		/// and swallowed, so a failing message does not propagate out of the message loop.
		/// </summary>
		protected class NoExceptionSpread : DRARODOR.Component.Sheet
		{
			protected override void WndProc(ref Message m)
			{
				try
				{
					base.WndProc(ref m);
				}
				catch (Exception e)
				{
                    System.Diagnostics.Trace.WriteLine(e.Message);
				}
			}
		}
		#endregion

        /// <summary>
        /// 시트 순서: 0 강우, 1 수위, 2부터 댐
        /// </summary>
        public enum CatagoryType { RF = 0, WL = 1 }

        /// <summary>
        /// 인덱서 자리: 0 수계(River), 1 연결(BaseProvider)
        /// </summary>
        public enum TabPageIndex { RiverInfo = 0, ConnectionInfo = 1 }

        #region 자료변경 체크용 SheetView 클래스
        /// <summary>
        /// Sheet that raises CellChanged only when the new cell value differs numerically from the
        /// same cell in a private copy of the bound table.
        /// </summary>
        internal class COSFIMSheetView : FarPoint.Win.Spread.SheetView
        {
            /// <summary>
            /// Old value of the cell being checked, with DBNull mapped to null; it is set just
            /// before CellChanged is raised, so sheet_Change reads it through PreValue as the value
            /// before the edit.
            /// </summary>
            private object preValue = null;
            private DataTable cloneDataSource = null;

            protected override void OnCellChanged(int row, int column, int rowCount, int columnCount)
            {
                // Header cells report -1 and are ignored.
                if (row == -1 || column == -1) { return; }
                // With no snapshot, no change event is raised at all; DataBinding only sets
                // snapshots when the connector reports IsPower, so on other connectors edits never
                // reach sheet_Change.
                if (this.cloneDataSource == null) { return; }

                try
                {
                    preValue = this.cloneDataSource.Rows[row][column];
                    if (preValue is DBNull) { preValue = null; }
                    if (Convert.ToDouble(preValue) != Convert.ToDouble(this.Cells[row, column].Value))
                    {
                        base.RaiseCellChanged(row, column);
                    }
                    else if (preValue == null && Convert.ToDouble(this.Cells[row, column].Value) == 0.0)
                    {
                        base.RaiseCellChanged(row, column);
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e.Message + System.Environment.NewLine, "COSFIMSheetView - OnCellChanged");
                }
            }

            /// <summary>
            /// Replaces the snapshot with DataTable.Copy, so later edits to the bound table leave
            /// the baseline unchanged. A null value makes Copy throw, and that exception is only
            /// traced.
            /// </summary>
            public DataTable CloneDataSourcce
            {
                get { return this.cloneDataSource; }
                set
                {
                    try
                    {
                        // The previous snapshot is disposed before the new copy is taken.
                        if (this.cloneDataSource != null) { this.cloneDataSource.Dispose(); }
                        this.cloneDataSource = value.Copy() as DataTable;
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine(e.Message + System.Environment.NewLine, "COSFIMSheetView - CloneDataSourcce");
                    }
                }
            }

            public object PreValue { get { return this.preValue; } }
        }
        #endregion

		#region Variables
		private System.ComponentModel.IContainer components;
		private DRARODOR.Controls.Default.DefaultImageButton button_ShowGraph;
		private System.Windows.Forms.ComboBox comboBox_NameList;
		private DRARODOR.Controls.Default.DefaultCheckBox checkBox_IsEmptyText;
		private DRARODOR.Controls.Default.DefaultLabel label_Label;
		private OpenFileDialog dlgFileOpen;
		protected DRARODOR.Controls.Default.DefaultImageButton button_LoadExcel;
		protected DRARODOR.Controls.Default.DefaultImageButton button_SaveExcelFile;
        protected NoExceptionSpread sheet;
        public DRARODOR.Controls.Default.DefaultImageButton button_Apply;
        private Label lbl_dbcon;
        /// <summary>
        /// Pending SQL text per edited cell, keyed by sheet, row and column; a second edit to the
        /// same cell replaces its query. UpDateData empties the queue.
        /// </summary>
        private Dictionary<string, string> updateDictionary = new Dictionary<string, string>();
        /// <summary>
        /// Tables are bound to sheets by position, so table order fixes each sheet's category.
        /// </summary>
        private DataSet data = null;
        private River river = null;
        /// <summary>
        /// Built by QueryMethod; sheet_Change looks edited stations up in its BLCDataList.
        /// </summary>
        private BLCReader blcReader = null;
        private BLCData blcDamInfo = null;
        private string obsOrDamName;
        /// <summary>
        /// Owned by this form; it is shown during queries and saves, and hidden by DataBinding, by
        /// ProviderProgress at 100 percent, or by UpThreadEnd.
        /// </summary>
        private ProgressForm pForm = new ProgressForm();
        private BaseProvider connector = null;
        private IDataChartForm subForm = null;

        /// <summary>
        /// Created on the first save and reused afterwards, with only its Method replaced.
        /// </summary>
        private InternalThread inThread = null;

        /// <summary>
        /// Row count of the active sheet after the last binding; it is passed to LoadExcel.
        /// </summary>
        private int rowCount;
        /// <summary>
        /// Column count of each sheet, recorded in DataBinding.
        /// </summary>
        private int[] columnCounts;

		/// <summary>
		/// The unsubscriptions below expect both the river and the connector to have been assigned
		/// through the indexer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			if (this.subForm != null)
			{
				this.subForm.Dispose();
			}

            this.river.CurrentData.Period.QueryStart -= new EventHandler(this.QueryStart);
            this.river.CurrentData.Period.QueryEnd -= new EventHandler(this.QueryEnd);

            this.connector.Progress -= new EventHandler<ProgressEventArgs>(this.ProviderProgress);

            if (this.inThread != null) { this.inThread.Dispose(); }

			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the DB save button starts disabled and is enabled by sheet_Change once
		/// an edit is queued.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            this.button_ShowGraph = new DRARODOR.Controls.Default.DefaultImageButton();
            this.comboBox_NameList = new System.Windows.Forms.ComboBox();
            this.checkBox_IsEmptyText = new DRARODOR.Controls.Default.DefaultCheckBox();
            this.button_Apply = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_LoadExcel = new DRARODOR.Controls.Default.DefaultImageButton();
            this.label_Label = new DRARODOR.Controls.Default.DefaultLabel();
            this.sheet = new COSFIM.Forms.DataForm.NoExceptionSpread();
            this.dlgFileOpen = new System.Windows.Forms.OpenFileDialog();
            this.button_SaveExcelFile = new DRARODOR.Controls.Default.DefaultImageButton();
            this.lbl_dbcon = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            this.SuspendLayout();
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
            this.button_ShowGraph.ImageNormal = global::COSFIM.Forms.Properties.Resources.graph;
            this.button_ShowGraph.ImagePressed = null;
            this.button_ShowGraph.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_ShowGraph.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_ShowGraph.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_ShowGraph.Location = new System.Drawing.Point(327, 10);
            this.button_ShowGraph.Name = "button_ShowGraph";
            this.button_ShowGraph.OffsetPressedContent = true;
            this.button_ShowGraph.Size = new System.Drawing.Size(24, 23);
            this.button_ShowGraph.StretchImage = false;
            this.button_ShowGraph.TabIndex = 67;
            this.button_ShowGraph.TextDropShadow = true;
            this.button_ShowGraph.Click += new System.EventHandler(this.button_ShowGraph_Click);
            // 
            // comboBox_NameList
            // 
            this.comboBox_NameList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NameList.Location = new System.Drawing.Point(223, 12);
            this.comboBox_NameList.Name = "comboBox_NameList";
            this.comboBox_NameList.Size = new System.Drawing.Size(96, 20);
            this.comboBox_NameList.TabIndex = 66;
            this.comboBox_NameList.SelectedIndexChanged += new System.EventHandler(this.comboBox_NameList_SelectedIndexChanged);
            // 
            // checkBox_IsEmptyText
            // 
            this.checkBox_IsEmptyText.ForeColor = System.Drawing.Color.Sienna;
            this.checkBox_IsEmptyText.Location = new System.Drawing.Point(359, 12);
            this.checkBox_IsEmptyText.Name = "checkBox_IsEmptyText";
            this.checkBox_IsEmptyText.Size = new System.Drawing.Size(96, 24);
            this.checkBox_IsEmptyText.TabIndex = 65;
            this.checkBox_IsEmptyText.Text = "0.0 -> NULL";
            this.checkBox_IsEmptyText.CheckedChanged += new System.EventHandler(this.checkBox_IsEmptyText_CheckedChanged);
            // 
            // button_Apply
            // 
            this.button_Apply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Apply.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Apply.Enabled = false;
            this.button_Apply.FocusRectangleEnabled = true;
            this.button_Apply.Image = null;
            this.button_Apply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Apply.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Apply.ImageBorderEnabled = false;
            this.button_Apply.ImageDropShadow = false;
            this.button_Apply.ImageFocused = null;
            this.button_Apply.ImageInactive = null;
            this.button_Apply.ImageMouseOver = null;
            this.button_Apply.ImageNormal = global::COSFIM.Forms.Properties.Resources.db;
            this.button_Apply.ImagePressed = null;
            this.button_Apply.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Apply.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Apply.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Apply.Location = new System.Drawing.Point(471, 12);
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.OffsetPressedContent = true;
            this.button_Apply.Size = new System.Drawing.Size(75, 23);
            this.button_Apply.StretchImage = false;
            this.button_Apply.TabIndex = 64;
            this.button_Apply.Text = "DB저장";
            this.button_Apply.TextDropShadow = true;
            this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);
            // 
            // button_LoadExcel
            // 
            this.button_LoadExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_LoadExcel.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_LoadExcel.FocusRectangleEnabled = true;
            this.button_LoadExcel.Image = null;
            this.button_LoadExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_LoadExcel.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_LoadExcel.ImageBorderEnabled = false;
            this.button_LoadExcel.ImageDropShadow = false;
            this.button_LoadExcel.ImageFocused = null;
            this.button_LoadExcel.ImageInactive = null;
            this.button_LoadExcel.ImageMouseOver = null;
            this.button_LoadExcel.ImageNormal = global::COSFIM.Forms.Properties.Resources.open;
            this.button_LoadExcel.ImagePressed = null;
            this.button_LoadExcel.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_LoadExcel.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_LoadExcel.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_LoadExcel.Location = new System.Drawing.Point(551, 12);
            this.button_LoadExcel.Name = "button_LoadExcel";
            this.button_LoadExcel.OffsetPressedContent = true;
            this.button_LoadExcel.Size = new System.Drawing.Size(75, 23);
            this.button_LoadExcel.StretchImage = false;
            this.button_LoadExcel.TabIndex = 63;
            this.button_LoadExcel.Text = "읽기";
            this.button_LoadExcel.TextDropShadow = true;
            this.button_LoadExcel.Click += new System.EventHandler(this.button_LoadExcel_Click);
            // 
            // label_Label
            // 
            this.label_Label.AutoSize = true;
            this.label_Label.ForeColor = System.Drawing.Color.Sienna;
            this.label_Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Label.Location = new System.Drawing.Point(13, 16);
            this.label_Label.Name = "label_Label";
            this.label_Label.Size = new System.Drawing.Size(137, 12);
            this.label_Label.TabIndex = 61;
            this.label_Label.Text = "강우관측소 강우량(mm)";
            // 
            // sheet
            // 
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "";
            this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.sheet.BackColor = System.Drawing.Color.White;
            this.sheet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sheet.ClipboardOptions = FarPoint.Win.Spread.ClipboardOptions.NoHeaders;
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.Location = new System.Drawing.Point(12, 40);
            this.sheet.Name = "sheet";
            this.sheet.ShowShape = true;
            this.sheet.Size = new System.Drawing.Size(696, 556);
            this.sheet.TabIndex = 60;
            this.sheet.TabStripRatio = 0.643203883495146;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = tipAppearance1;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet.ActiveSheetChanged += new System.EventHandler(this.sheet_ActiveSheetChanged);
            this.sheet.ActiveSheetIndex = -1;
            // 
            // button_SaveExcelFile
            // 
            this.button_SaveExcelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SaveExcelFile.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_SaveExcelFile.FocusRectangleEnabled = true;
            this.button_SaveExcelFile.Image = null;
            this.button_SaveExcelFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_SaveExcelFile.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_SaveExcelFile.ImageBorderEnabled = false;
            this.button_SaveExcelFile.ImageDropShadow = false;
            this.button_SaveExcelFile.ImageFocused = null;
            this.button_SaveExcelFile.ImageInactive = null;
            this.button_SaveExcelFile.ImageMouseOver = null;
            this.button_SaveExcelFile.ImageNormal = global::COSFIM.Forms.Properties.Resources.excel;
            this.button_SaveExcelFile.ImagePressed = null;
            this.button_SaveExcelFile.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_SaveExcelFile.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_SaveExcelFile.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_SaveExcelFile.Location = new System.Drawing.Point(631, 12);
            this.button_SaveExcelFile.Name = "button_SaveExcelFile";
            this.button_SaveExcelFile.OffsetPressedContent = true;
            this.button_SaveExcelFile.Size = new System.Drawing.Size(75, 23);
            this.button_SaveExcelFile.StretchImage = false;
            this.button_SaveExcelFile.TabIndex = 62;
            this.button_SaveExcelFile.Text = "출력";
            this.button_SaveExcelFile.TextDropShadow = true;
            this.button_SaveExcelFile.Click += new System.EventHandler(this.button_SaveExcelFile_Click);
            // 
            // lbl_dbcon
            // 
            this.lbl_dbcon.Location = new System.Drawing.Point(461, 8);
            this.lbl_dbcon.Name = "lbl_dbcon";
            this.lbl_dbcon.Size = new System.Drawing.Size(86, 28);
            this.lbl_dbcon.TabIndex = 68;
            // 
            // DataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 606);
            this.Controls.Add(this.lbl_dbcon);
            this.Controls.Add(this.button_Apply);
            this.Controls.Add(this.button_ShowGraph);
            this.Controls.Add(this.comboBox_NameList);
            this.Controls.Add(this.checkBox_IsEmptyText);
            this.Controls.Add(this.button_LoadExcel);
            this.Controls.Add(this.label_Label);
            this.Controls.Add(this.sheet);
            this.Controls.Add(this.button_SaveExcelFile);
            this.Name = "DataForm";
            this.Text = "수문자료";
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region Access Methods
		public COSFIM.Data.River River { get { return this.river; } }
		public ProgressForm ProgressForm { get { return this.pForm; } }
		#endregion

		/// <summary>
		/// Initialization errors are only traced, so the form is still constructed.
		/// </summary>
		public DataForm() : base(2)
		{
			try
			{
				InitializeComponent();
				this.pForm.Owner = this;
				this.Icon = global::COSFIM.Forms.Properties.Resources.zoom1;
			}
			catch(Exception e)
			{
				base.TraceWriter(e);
			}
		}
		/// <summary>
		/// The empty override means base.OnLoad never runs, so Load event handlers do not fire.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
		}

		#region Methods

		/// <summary>
		/// Rebuilds every sheet from data. Event handlers are detached while the sheets are
		/// replaced and formatted, so setup cannot refill the combo box or queue updates. The
		/// finally block always re-attaches ActiveSheetChanged and hides the progress form, even on
		/// failure.
		/// </summary>
		protected void DataBinding()
		{
			if (this.InvokeRequired)
			{
                // Calls from worker threads, such as QueryEnd and ThreadEnd, are marshalled onto
                // the UI thread.
                base.Invoke(new MethodInvoker(this.DataBinding));
				return;
			}

			try
			{
				this.sheet.ActiveSheetChanged -= new System.EventHandler(this.sheet_ActiveSheetChanged);
				for (int i = 0; i < this.sheet.Sheets.Count; i++)
				{
					this.sheet.Sheets[i].CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_Change);
				}
				this.sheet.Sheets.Clear();
				// The sheet count is set first, and then each slot is replaced by a
				// COSFIMSheetView.
				this.sheet.Sheets.Count = this.data.Tables.Count;

                columnCounts = new int[data.Tables.Count];

				for (int i = 0; i < this.sheet.Sheets.Count; i++)
				{
					// Sheet별 SourceData 연결
                    COSFIMSheetView columnData = new COSFIMSheetView();
                    if (this.connector.IsPower())
                    {
                        // The snapshot is taken from the same table that is bound next, so a fresh
                        // binding starts with no differences.
                        columnData.CloneDataSourcce = data.Tables[i];
                    }
					this.sheet.Sheets[i] = columnData; 

					this.sheet.Sheets[i].SheetName = this.data.Tables[i].TableName;
					this.sheet.Sheets[i].DataSource = this.data.Tables[i];

                    columnCounts[i] = this.sheet.Sheets[i].ColumnCount;

                    // Column 0 holds the time label and stays visible while scrolling.
                    this.sheet.Sheets[i].FrozenColumnCount = 1;
				}
				SheetSetting();
				rowCount = this.sheet.ActiveSheet.RowCount;
				for (int i = 0; i < this.sheet.Sheets.Count; i++)
				{
					// CellChanged is attached only after binding and formatting are done.
					this.sheet.Sheets[i].CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_Change);
				}
				// Called directly because ActiveSheetChanged is still detached; it refills the
				// label and combo box for the current sheet.
				this.sheet_ActiveSheetChanged(null, null);
			}
			catch(Exception e)
			{
				base.TraceWriter(e); 
			}
			finally
			{
				this.sheet.ActiveSheetChanged += new System.EventHandler(this.sheet_ActiveSheetChanged);
				this.Refresh();
				this.pForm.Hide();
			}
		}

		/// <summary>
		/// Column 0 is styled as a locked time column 120 wide, and the other columns are 80 wide.
		/// Number cell types depend on sheet position: rainfall gets NumberCellType(1), water level
		/// gets NumberCellType(4), and dam sheets get NumberCellType(3) from column 2. Any dam
		/// column whose label contains "수위", including column 1, is then set to NumberCellType(4).
		/// </summary>
		private void SheetSetting()
		{
			// FarPoint Spread Sheet Setting 함수
			try
			{
				foreach(FarPoint.Win.Spread.SheetView sheet in this.sheet.Sheets)
				{
					// Empty sheets are skipped for layout only; the cell-type loops below still
					// visit them.
					if(sheet.ColumnCount == 0 || sheet.RowCount == 0) continue;

					sheet.Columns[0].ForeColor = Color.White;
					sheet.Columns[0].BackColor = Color.DimGray;

					sheet.SetColumnWidth(0, 120);
					sheet.SetMultipleColumnWidths(1, sheet.ColumnCount - 1, 80);
					sheet.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;

					sheet.Columns[0].Locked = true;
					foreach (FarPoint.Win.Spread.Column column in sheet.Columns)
					{
						column.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
						column.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
					}
				}

                FarPoint.Win.Spread.CellType.NumberCellType ntype;
				{
					ntype = DRARODOR.Component.Sheet.NumberCellType(1);
					// Indexing Sheets[0] and Sheets[1] throws when fewer than two sheets exist;
					// the exception is traced and leaves the dam sheets unformatted.
					for(int i = 1; i < this.sheet.Sheets[0].ColumnCount; i++)
					{
						this.sheet.Sheets[(int)CatagoryType.RF].Columns[i].CellType = ntype;
					}

					FarPoint.Win.Spread.CellType.NumberCellType ntype2 = DRARODOR.Component.Sheet.NumberCellType(4);
					for(int i = 1; i < this.sheet.Sheets[1].ColumnCount; i++)
					{
						this.sheet.Sheets[(int)CatagoryType.WL].Columns[i].CellType = ntype2;
					}

					// Example: for a dam sheet with columns time, "수위" and a flow column, column 2
					// gets NumberCellType(3) and column 1 gets NumberCellType(4) through the label
					// test.
					for(int j = 2; j < this.sheet.Sheets.Count; j++)
					{
						ntype = DRARODOR.Component.Sheet.NumberCellType(3);

                        for (int i = 2; i < this.sheet.Sheets[j].ColumnCount; i++)
                        {
                            this.sheet.Sheets[j].Columns[i].CellType = ntype;
                        }

                        FarPoint.Win.Spread.CellType.NumberCellType ntype3 = DRARODOR.Component.Sheet.NumberCellType(4);

                        for (int i = 1; i < this.sheet.Sheets[j].ColumnCount; i++)
                        {
                            if (this.sheet.Sheets[j].Columns[i].Label.IndexOf("수위") > -1)
                            {
                                this.sheet.Sheets[j].Columns[i].CellType = ntype3;
                            }
						}
					}
				}
			}
			catch(Exception e)
			{
				base.TraceWriter(e);
			}	
		}

		/// <summary>
		/// Turns one user edit into a queued SQL text. It ignores edits when no river or connector
		/// is set, in simulation mode, in headers and in the time column. It finds the BLCData
		/// entry by name and type, builds the query with CreateQuery and stores it under a per-cell
		/// key.
		/// </summary>
		private void sheet_Change(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
		{
			// Spread Sheet cell값 변경시 실행 함수
			if (this.river == null) return;
			if (this.connector == null) return;
			if (this.connector.IsSimul) return;
			if (e.Row == -1 || e.Column == -1) return;
			if (e.Column == 0) return;

			switch(((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheetIndex)
			{
				case (int)CatagoryType.RF:
				case (int)CatagoryType.WL:
                    // On rainfall and water-level sheets each column is a station, so the column
                    // header names it; on dam sheets the whole sheet is one dam.
                    this.obsOrDamName = ((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheet.ColumnHeader.Columns[e.Column].Label; 
					break;
				default:
                    this.obsOrDamName = ((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheet.SheetName; //관측소 명
					break;
			}


			this.blcDamInfo = null;
			foreach (BLCData blcData in this.blcReader.BLCDataList)
			{
				if (blcData.Name == this.obsOrDamName)
				{
					// The required type is the sheet index capped at 2: sheet 1 needs type 1, and
					// sheets 3 and 5 both need type 2. Edits with no matching entry are dropped
					// without a message.
					if ((int)blcData.Type == (((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheetIndex >= 2 ? 2 : ((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheetIndex))
					{
                        this.blcDamInfo = blcData;
						break;
					}
				}
			}

			if (this.blcDamInfo == null) return;

            // Underscores in the time label are turned into hyphens before SimpleDateTime parses
            // it.
            SimpleDateTime time = new SimpleDateTime(((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheet.Cells[e.Row, 0].Value.ToString().Replace("_", "-"));

			CreateQuery query = new CreateQuery(this.river.TimeUnit,
				this.river.CurrentData is OptionData,
				this.blcDamInfo, e.Row, e.Column,
                ((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheet.ColumnCount, time,
                ((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheet as COSFIMSheetView,
                (((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheet as COSFIMSheetView).PreValue);

            // In the formats "100000" and "1000" the leading 1 is a literal and each 0 is a digit
            // placeholder, so sheet 2, row 42, column 7 gives "2" + "100042" + "1007" =
            // "21000421007".
            string index = string.Format("{0}{1}{2}", 
                ((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheetIndex, 
                e.Row.ToString("100000"), 
                e.Column.ToString("1000"));

            // 사용자의 조작에 의하여 변경된 Cell(관측소)의 수정
			lock (this.updateDictionary)
			if (!this.updateDictionary.ContainsKey(index))
			{
                this.updateDictionary.Add(index, query.Query);
			}
			else
			{
                this.updateDictionary[index] = query.Query;
			}
			// 저장할 변경이 생기면 DB저장 단추를 켠다.
			this.button_Apply.Enabled = true;
		}

		/// <summary>
		/// Updates the unit label for the new sheet's category and refills the combo box with the
		/// column labels from column 1 on. SelectedIndexChanged is detached meanwhile, so selecting
		/// the first entry here does not draw a chart.
		/// </summary>
		private void sheet_ActiveSheetChanged(object sender, System.EventArgs e)
		{
			if (this.data == null) return;

			try
			{
				this.comboBox_NameList.SelectedIndexChanged -= new System.EventHandler(this.comboBox_NameList_SelectedIndexChanged);
				this.comboBox_NameList.Items.Clear();

				switch (((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheetIndex)
				{
					case (int)CatagoryType.RF:
						this.label_Label.Text = "강우관측소 : 강우량(mm)";
						break;
					case (int)CatagoryType.WL:
						this.label_Label.Text = "수위관측소 : 수위(m)";
						break;
					default:
						this.label_Label.Text = "댐관측소 : 댐수위(El. m), 유량(㎥/s)";
						break;
				}

				for (int i = 1; i < ((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheet.ColumnCount; i++)
				{
                    // Combo item i-1 stands for column i; ShowGraph reads column index + 1 to
                    // match.
                    this.comboBox_NameList.Items.Add(((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheet.GetColumnLabel(0, i));
				}

				if (this.comboBox_NameList.Items.Count > 0)
				{
					this.comboBox_NameList.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				base.TraceWriter(ex);
			}
			finally
			{
				this.comboBox_NameList.SelectedIndexChanged += new System.EventHandler(this.comboBox_NameList_SelectedIndexChanged);
			}
		}

		private void comboBox_NameList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.ShowGraph();
		}

        /// <summary>
        /// Saves queued edits after a Yes/No confirmation. The worker thread is created once, with
        /// MethodEnded wired to UpThreadEnd; later clicks only swap in UpDateData again and restart
        /// it.
        /// </summary>
        private void button_Apply_Click(object sender, System.EventArgs e)
        {
            // 변경된 자료의 수정 버튼 클릭시 실행 이벤트
            try
            {
                if (this.updateDictionary.Count == 0)
                    return;

                DialogResult result = DRARODOR.Util.YesNoMessage("수문자료 정말로 수정 하시겠습니까?");

                if (result == DialogResult.Yes)
                {
                    this.pForm.Text = "수문자료 업데이트를 시작합니다.";
                    this.pForm.ShowDialog();

                    if (this.inThread == null)
                    {
                        this.inThread = new InternalThread(new MethodInvoker(this.UpDateData));
                        this.inThread.MethodEnded += new EventHandler(this.UpThreadEnd);
                    }
                    else
                        this.inThread.Method = new MethodInvoker(this.UpDateData);

                    this.inThread.Start();
                }
            }
            catch (Exception ex)
            {
                base.TraceWriter(ex);
            }
        }

		private void button_ShowGraph_Click(object sender, EventArgs e)
		{
			// 그래프를 확인하려는 관측소를 클릭(그래프보기 버튼)하면 선택한 관측소의 Chart를 보여준다.
			this.ShowGraph();
		}
		
		/// <summary>
		/// Exports every sheet to an .xls file named after the current data and the current time
		/// (yyyyMMddHHmm), and opens it with the associated program when the save succeeds. Errors
		/// from saving or opening are swallowed without tracing.
		/// </summary>
		private void button_SaveExcelFile_Click(object sender, System.EventArgs e)
		{
			// 현재 조회된 수문자료를 엑셀(Excel)로 저장 함수
			try
			{
				
				DRARODOR.SaveLoadManager manager = new SaveLoadManager();
				manager.Filter = "엑셀 파일(*.xls)|*.xls";
                manager.FileName = string.Format("{0}_{1}", this.river.CurrentData.Name, DateTime.Now.ToString("yyyyMMddHHmm"));

                if (manager.Save())
                {
                    try
                    {
                        if (((FarPoint.Win.Spread.FpSpread)sheet).SaveExcel(manager.FileName, FarPoint.Excel.ExcelSaveFlags.SaveAsFiltered)== true)
                            System.Diagnostics.Process.Start(manager.FileName);
                        else
                            DRARODOR.Util.InfoMessage("출력 실패!");
                    }
                    catch(Exception)
                    { 
                        
                    }

                }
            }
			catch(Exception e1)
			{
				base.TraceWriter(e1);
			}
		}

		/// <summary>
		/// LoadExcel builds a DataSet from the chosen file, the current data, rowCount, the sheet
		/// count, the river's start date and its time unit. The result is stored in the period
		/// first, so the river and this form share it before rebinding.
		/// </summary>
		private void button_LoadExcel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// 사용자가 수정한 수문자료를 엑셀(Excel) 파일로부터 읽어드려 DB에 저장 함수
				SaveLoadManager manager = new SaveLoadManager();
				manager.Filter = "엑셀 파일(*.xls)|*.xls";
				if(manager.Load())
				{
					LoadExcel excel = new LoadExcel();     // 엑셀 LOAD
					river.CurrentData.Period.DataSet = excel.Load(manager.FileName, data, 
						rowCount, this.sheet.Sheets.Count, this.river.StartTime.Date, this.river.TimeUnit);

					this.data = this.river.CurrentData.Period.DataSet;
					DataBinding();
				}
			}
			catch(Exception ex)
			{
				base.TraceWriter(ex);
			}
		}

		/// <summary>
		/// The checkbox text shows the direction the next toggle will convert.
		/// </summary>
		private void checkBox_IsEmptyText_CheckedChanged(object sender, System.EventArgs e)
		{
			// 0.0 -> NULL체크(EmptyText 체크 박스)가 변경되면 실행되는 함수
			bool isEmpty = this.checkBox_IsEmptyText.Checked;
            this.checkBox_IsEmptyText.Text = isEmpty ? "0.0 <- NULL" : "0.0 -> NULL";
			SetEmptyMode(isEmpty);
		}
		#endregion

		#region connector 이벤트 핸들러
		/// <summary>
		/// Relays provider progress only while the progress form is visible. DoEvents lets the form
		/// repaint during long work, and at 100 percent it is hidden on the UI thread.
		/// </summary>
		private void ProviderProgress(object sender, ProgressEventArgs e)
		{
            if (this.pForm.Visible == true)
            {
                this.pForm.Text = e.Message;
                this.pForm.Value = e.Percent;

                System.Windows.Forms.Application.DoEvents();

                if (e.Percent == 100)
                {
                    MethodInvoker method = new MethodInvoker(() => this.pForm.Hide());
                    base.Invoke(method);
                }
            }
		}

		/// <summary>
		/// Reloads the period's DataSet and rebinds it; DataBinding marshals itself when called off
		/// the UI thread.
		/// </summary>
		private void ThreadEnd(object sender, System.EventArgs e)
		{
			try
			{
                this.data = this.river.CurrentData.Period.DataSet;
				DataBinding();
			}
			catch (Exception ex)
			{
				base.TraceWriter(ex);
			}
		}

		/// <summary>
		/// Runs when the save thread ends; refreshing the form and hiding the progress form are
		/// marshalled onto the UI thread.
		/// </summary>
		private void UpThreadEnd(object sender, System.EventArgs e)
		{
            MethodInvoker method = null;
			try
			{
                if (method == null)
                {
                    method = new MethodInvoker(() =>
                    {
                        this.Refresh();
                        this.pForm.Hide();
                    });
                }
                base.Invoke(method);

			}
			catch (Exception ex)
			{
				base.TraceWriter(ex);
			}
		}

		/// <summary>
		/// Acts only when raised off the UI thread: it hides the spreadsheet and unbinds every
		/// sheet while the period query replaces its data. Raised on the UI thread, it does
		/// nothing.
		/// </summary>
		protected void QueryStart(object sender, EventArgs e)
		{
            MethodInvoker method = null;

			if (this.InvokeRequired)
			{
                if (method == null)
                {
                    method = new MethodInvoker(() =>
                    {
                        this.sheet.Visible = false;

                        foreach(FarPoint.Win.Spread.SheetView sv in this.sheet.Sheets)
                        {
                            sv.DataSource = null;
                        }
                    });
                }

                base.Invoke(method);
			}
		}

		/// <summary>
		/// Also acts only off the UI thread. It binds the period's new tables to the sheets by
		/// position, which expects at least as many tables as sheets, then shows the spreadsheet
		/// and rebuilds it through DataBinding.
		/// </summary>
		protected void QueryEnd(object sender, EventArgs e)
		{
            MethodInvoker method = null;

			if (this.InvokeRequired)
			{
                if (method == null)
                {
                    method = new MethodInvoker(() =>
                    {
                        this.data = this.river.CurrentData.Period.DataSet;

                        for (int i = 0; i < this.sheet.Sheets.Count; i++)
                        {
                            this.sheet.Sheets[i].DataSource = data.Tables[i];
                        }

						this.sheet.Visible = true;
                        DataBinding();
                    });
                }

                this.Invoke(method);
			}
		}
		#endregion

		#region InvokeMethod
		/// <summary>
		/// Sends the queued queries on the worker thread. It copies them into a list with every
		/// insert first and the rest after, and empties the queue before sending. It then resets
		/// each sheet's snapshot to its bound table, so the saved values become the new baseline
		/// for change detection.
		/// </summary>
		private void UpDateData()
		{
			// 수문자료 수정
			lock (this)
			{
				if (this.updateDictionary == null || this.updateDictionary.Count == 0) return;

				List<string> queryList = new List<string>(this.updateDictionary.Count);

				lock (this.updateDictionary)
				{
				foreach (KeyValuePair<string, string> pair in this.updateDictionary)
				{
					// Matching is a case-sensitive substring test; for example, a queue of {A:
					// update, B: "insert into ..."} is sent as [B, A].
					if (pair.Value.IndexOf("insert into") > -1)
					{
						queryList.Add(pair.Value);
					}
					
				}
				foreach (KeyValuePair<string, string> pair in this.updateDictionary)
				{
                    if (pair.Value.IndexOf("insert into") == -1)
                    {
                        queryList.Add(pair.Value);
                    }
				}
                this.updateDictionary.Clear();
				}

				this.connector.HydroUpDateData(queryList);

				queryList.Clear();

				// Every sheet is a COSFIMSheetView after DataBinding, so this cast holds once data
				// is bound.
				foreach (COSFIMSheetView sheet in this.sheet.Sheets)
				{
					sheet.CloneDataSourcce = sheet.DataSource as DataTable;
				}
                MessageBox.Show("저장 완료!");
			}
		}

		/// <summary>
		/// Builds a two-column table of time and value from the active sheet's column index + 1 and
		/// hands it to a new chart form. Any previous chart form is disposed, and its location and
		/// size are carried over.
		/// </summary>
		private void ShowGraph()
		{
			int index = this.comboBox_NameList.SelectedIndex;
			if (index < 0) return;
			DataTable table = new DataTable(this.comboBox_NameList.Items[index].ToString());

			Point location = Point.Empty;
			Size size = Size.Empty;

			if (this.subForm != null)
			{
                location = (subForm as Form).Location;
                size = (subForm as Form).Size;

				this.subForm.Dispose();
			}

			table.Columns.Add("날짜", typeof(DateTime));

			// 강우 or 수위 or ...
			switch (((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheetIndex)
			{
				case (int)CatagoryType.RF:
					table.Columns.Add("강우", typeof(double));
					
					this.subForm = new RFChartForm();
					break;
				case (int)CatagoryType.WL:
					table.Columns.Add("수위", typeof(double));
					
					this.subForm = new WLChartForm();
					break;
				default:
					// 댐 (수위, 유량)
					if (index == 0)
					{
						table.Columns.Add("수위", typeof(double));
						
						this.subForm = new WLChartForm();
                        (this.subForm as WLChartForm).DataString = "수위(EL. m)";
					}
					else
					{
						table.Columns.Add("유량", typeof(double));
						this.subForm = new FluxChartForm();
					}
					break;
			}

			for (int i = 0; i < this.data.Tables[((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheetIndex].Rows.Count; i++)
			{
				DataRow row = table.NewRow();
				string value = this.data.Tables[((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheetIndex].Rows[i][0].ToString();

                SimpleDateTime time = new SimpleDateTime(value);
				row[0] = time.Date;

				object data1 = this.data.Tables[((FarPoint.Win.Spread.FpSpread)sheet).ActiveSheetIndex].Rows[i][index + 1];
                // Empty cells are charted as 0.0.
                if (data1 is DBNull)
                    row[1] = 0.0;
				else
				    row[1] = Convert.ToDouble(data1);
                                                                                  
				table.Rows.Add(row);
			}

			if (!location.IsEmpty) (this.subForm as Form).Location = location;
			if (!size.IsEmpty) (this.subForm as Form).Size = size;
			this.subForm.DataSource = table;
			// A TimeUnit of exactly 1440 labels the axis by month and day; any other unit labels
			// it by day and hour.
			if (this.river.TimeUnit != 1440)
				this.subForm.DateTimeFormat = "dd일HH시";
			else
				this.subForm.DateTimeFormat = "MM월dd일";

			// Brings this form back to the front after the chart form is created.
			this.Activate();
		}

		/// <summary>
		/// Works on every table, not just the active one, and skips column 0. With true, each value
		/// equal to 0.0 becomes DBNull; with false, each DBNull becomes 0.0. A non-numeric value
		/// throws, which is traced and stops the pass partway.
		/// </summary>
		private void SetEmptyMode(bool isEmpty)
		{
			this.sheet.SuspendLayout();
			try
			{
				foreach (DataTable table in this.data.Tables)
				{
					for (int i = 0; i < table.Rows.Count; i++)
					{
						table.Rows[i].BeginEdit();

						for (int j = 1; j < table.Columns.Count; j++)
						{
							if (isEmpty)
							{
								if (!(table.Rows[i][j] is System.DBNull) && Convert.ToDouble(table.Rows[i][j]) == 0.0)
								{
									table.Rows[i][j] = DBNull.Value;
								}
							}
							else if (table.Rows[i][j] is System.DBNull)
							{
								table.Rows[i][j] = 0.0;
							}
						}
						table.Rows[i].EndEdit();
					}
				}
			}
			catch (Exception e)
			{
				base.TraceWriter(e);
			}
			finally
			{
				this.sheet.ResumeLayout();
			}
		}

		#endregion

		/// <summary>
		/// Reads the BLC file named from the data's FileCode, passing whether the data is
		/// HOptionData, then queries the river's period from start time to current time. Errors are
		/// only traced, so callers go on with whatever Period.DataSet holds.
		/// </summary>
		protected void QueryMethod()
		{
			try
			{
				BaseOptionData data = this.river.CurrentData;

                this.blcReader = new BLCReader(string.Format("{0}{1}MF.BLC", "C:\\COSFIM\\blc\\", data.FileCode), data is HOptionData);

				data.Period.Query(this.connector, this.river.StartTime, this.river.CurrentTime, data, this.river.TimeUnit);
			}
			catch (Exception e)
			{
				base.TraceWriter(e);
			}
		}

		/// <summary>
		/// base.OnClosing is not called, so Closing event handlers do not run.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			this.pForm.Close();
		}

        /// <summary>
        /// Binding happens while the period events are detached. Removing each handler before
        /// adding it keeps a single subscription no matter how often OnSearch runs.
        /// </summary>
        protected virtual void OnSearch()
        {
            this.pForm.Text = "수문자료를 조회하고 있습니다.";
            this.pForm.ShowDialog();

            this.QueryMethod();

            this.data = this.river.CurrentData.Period.DataSet;

            this.river.CurrentData.Period.QueryStart -= new EventHandler(this.QueryStart);
            this.river.CurrentData.Period.QueryEnd -= new EventHandler(this.QueryEnd);

            this.DataBinding();

            this.river.CurrentData.Period.QueryStart += new EventHandler(this.QueryStart);
            this.river.CurrentData.Period.QueryEnd += new EventHandler(this.QueryEnd);
        }

        /// <summary>
        /// The setter only swaps the reference; the sheets are not rebound until DataBinding runs.
        /// </summary>
        public DataSet DataSet
        {
            get { return this.data; }
            set { this.data = value; }
        }

		#region Override_Access Methods
		/// <summary>
		/// Stores the value in the base first. Slot 0 sets the river; slot 1 sets the provider,
		/// subscribes to its progress once, shows the DB button only for IsPower providers and runs
		/// OnSearch, which needs the river already set. Clearing the checkbox fires
		/// SetEmptyMode(false) only if it was checked; other indices are only stored in the base.
		/// </summary>
		public override DRARODOR.Data.IDataObject this[int index]
		{
			set
			{
				try
				{
					base[index] = value;
					base.SuspendLayout();
					switch (index)
					{
						case (int)TabPageIndex.RiverInfo:
							this.river = value as River;
							break;
						case (int)TabPageIndex.ConnectionInfo:
							this.connector = value as BaseProvider;
							connector.Progress -= new EventHandler<ProgressEventArgs>(this.ProviderProgress);
							connector.Progress += new EventHandler<ProgressEventArgs>(this.ProviderProgress);

                            button_Apply.Visible = this.connector.IsPower();
                            // 단추 둘레의 빈 라벨(lbl_dbcon)이 앞에 놓여 단추를 가리므로 단추를 앞으로 가져온다.
                            button_Apply.BringToFront();

                            OnSearch();

							this.checkBox_IsEmptyText.Checked = false;
							break;
					}
				}
				catch (Exception e) 
				{
					base.TraceWriter(e);
				}
				finally
				{
					base.ResumeLayout(true);
				}
			}
			get { return base[index]; }
		}
		#endregion

		
	}
}
