/*
 * Edits the baseflow series of each sub-basin, held in a BaseOptionData. Setting the indexer loads
 * the option data, fills the combo with one entry per series and binds the first one. DataBinding
 * copies the selected series into the one-column sheet, one row per value. Cell edits write back
 * into that series. The spin box grows or shrinks the series and then rebinds it.
 */
namespace COSFIM.Controls
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Security.Permissions;
	using System.Windows.Forms;
	using System.Diagnostics;
	using FarPoint.Win;
	using FarPoint.Win.Spread;
	using FarPoint.Win.Spread.CellType;
	using FarPoint.Win.Spread.Model;

	using DRARODOR;
	using DRARODOR.Data;
	using IDataObject = DRARODOR.Data.IDataObject;
	using DRARODOR.Controls;
	using DRARODOR.Component;

	using COSFIM.Data;
	using COSFIM.Provider;

	/// <summary>
	/// Edits one sub-basin's baseflow series at a time; the combo index picks the series and the
	/// spin box sets its length.
	/// </summary>
	public class Basefl : BaseControl
	{
		#region 데이터

		/// <summary>
		/// Both fields stay null until the indexer setter runs, which is why every event handler
		/// returns early while data is null.
		/// </summary>
		BaseOptionData optionData;
		COSFIM.Data.Basefl data;

		#endregion

		#region Windows Form Code
		private System.ComponentModel.IContainer components = null;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
		private DRARODOR.Component.Sheet sheet;
		private FarPoint.Win.Spread.SheetView sheet_Sheet1;
		private NumericUpDownEx numericUpDown;
		private DRARODOR.Controls.Default.DefaultComboBox comboBox_Smallbasin;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel2;

		#endregion

		#region 초기화 및 해제
		public Basefl()
		{
			InitializeComponent();
			// Replaces the row-header width of 40 set in InitializeComponent.
			sheet.ActiveSheet.RowHeader.Columns.Get(0).Width = 120;
		}

		#endregion

		#region 가시화 함수

		private void DataBinding()
		{
			try {
				this.SuspendLayout();
				// Unhooked so that filling cells here does not write back into the data;
				// reattached in finally even if binding throws.
				this.sheet_Sheet1.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_CellChanged);

				// The spin box and the row count both take the selected series' Count, so grid row
				// i always matches series index i.
				numericUpDown.Text = data[comboBox_Smallbasin.SelectedIndex].Count.ToString();

				sheet.ActiveSheet.RowCount = data[comboBox_Smallbasin.SelectedIndex].Count;
				for (int i = 0; i < sheet.ActiveSheet.RowCount; i++) {
					sheet.ActiveSheet.Cells[i, 0].Value = data[comboBox_Smallbasin.SelectedIndex][i];
				}

				sheet.ActiveSheet.Columns[0].VerticalAlignment = CellVerticalAlignment.Center;
				sheet.ActiveSheet.Columns[0].HorizontalAlignment = CellHorizontalAlignment.Center;

				// Row labels are built from the option's start date and time unit, so they have to
				// be redrawn after the row count changes.
				RowHeaderRender.Render(sheet.ActiveSheet, optionData.StartTime.Date, optionData.TimeUnit);
			}
			catch ( System.Exception ex ) {
				// Errors are only traced and not rethrown, so the grid may be left partly filled.
				Trace.WriteLine(ex.Message + Environment.NewLine, "Basefl Control - DataBinding");
			}
			finally {
				this.ResumeLayout(true);
				sheet_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_CellChanged);
			}
		}
		#endregion

		#region 액션 이벤트 함수
		/// <summary>
		/// Writes one edited cell back into the series chosen by the combo, at the same row index.
		/// </summary>
		private void sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
		{
			if(data == null) return;
			// Header cells report -1 for their row or column and are ignored.
			if(e.Row == -1 || e.Column == -1) return;

			double value;

			try {
				// A value that cannot be converted is replaced by 0 in both the grid and the data,
				// and the user is told about it.
				value = Convert.ToDouble(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
			}
			catch {
				value = 0;
				sheet.ActiveSheet.Cells[e.Row, e.Column].Value = 0.0;
				Util.InfoMessage("오류값 입력이 발생하였습니다. 0으로 자동 보정합니다.");
			}
			
			data[comboBox_Smallbasin.SelectedIndex][e.Row] = value;
		}

		/// <summary>
		/// Switching sub-basins reloads the grid and the spin box from the newly selected series.
		/// </summary>
		private void comboBox_Smallbasin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(data == null) return;
			DataBinding();
		}

		private void NumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if(data == null) return;
			// Growing pads the series with zeros. Shrinking by exactly one drops only the last
			// value. Any larger cut trims the list down to the new length.
			if(numericUpDown.Value > data[comboBox_Smallbasin.SelectedIndex].Data.Count)
			{
				// For example, Count 3 and Value 5 give count 2, so two zeros are appended.
				int count = (int)numericUpDown.Value - data[comboBox_Smallbasin.SelectedIndex].Data.Count;

				for(int i = 0; i < count; i++)
				{
					data[comboBox_Smallbasin.SelectedIndex].Data.Add(0.0);
				}
			}
			else if(numericUpDown.Value + 1 == data[comboBox_Smallbasin.SelectedIndex].Data.Count)
			{
				data[comboBox_Smallbasin.SelectedIndex].Data.RemoveAt(data[comboBox_Smallbasin.SelectedIndex].Data.Count - 1);			
			}
			else
			{
				// Each pass removes the element at index Value, so the list shrinks from Count
				// to Value. For example, Count 10 and Value 4 runs six removals and leaves four
				// values.
				for(int i = data[comboBox_Smallbasin.SelectedIndex].Data.Count - 1, j = (int)numericUpDown.Value - 1; j < i; j++)
				{
					data[comboBox_Smallbasin.SelectedIndex].Data.RemoveAt((int)numericUpDown.Value);			
				}
			}    

			// Rebinding redraws the rows and row labels to match the new length.
			DataBinding();
		}
		#endregion

		#region Set / Get
		/// <summary>
		/// Reads go straight to the base storage; writes also reload the whole control.
		/// </summary>
		public override IDataObject this[int index]
		{
			get
			{
				return base[index];
			}

			set
			{
				base[index] = value;

				// The option data always comes from slot 0, whatever index was set, and it must
				// hold a Basefl collection.
				optionData = this[0] as BaseOptionData;
				// From here on, every index used by the handlers refers to an entry in this
				// collection.
				data = optionData.Basefl;
   
				// With no sub-basins, the combo stays empty and nothing is bound.
				if(data.Count == 0) return;

				// Detached while the items are filled so that each addition does not rebind;
				// binding is done once at the end instead.
				comboBox_Smallbasin.SelectedIndexChanged -= new System.EventHandler(this.comboBox_Smallbasin_SelectedIndexChanged);
				
				for(int i = 0; i < data.Count; i++)
				{
					// The items are labelled 1..N and line up with the data indexes 0..N-1.
					comboBox_Smallbasin.Items.Add((i + 1).ToString(), i);
				}
				
				comboBox_Smallbasin.SelectedIndex = 0;
				// Reattached only after the first item is selected, so later changes by the user
				// rebind the grid.
				comboBox_Smallbasin.SelectedIndexChanged += new System.EventHandler(this.comboBox_Smallbasin_SelectedIndexChanged);
				DataBinding();
			}
		}
		#endregion

		#region Dispose / InitializeComponent
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer setup. Both CellChanged and ValueChanged are wired here. The spin box caps a
		/// series at 2000 values and starts at 1.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
			this.sheet = new DRARODOR.Component.Sheet();
			this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
			this.comboBox_Smallbasin = new DRARODOR.Controls.Default.DefaultComboBox();
			this.DefaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
			((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// DefaultLabel1
			// 
			this.DefaultLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.DefaultLabel1.AutoSize = true;
			this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel1.Location = new System.Drawing.Point(2, 6);
			this.DefaultLabel1.Name = "DefaultLabel1";
			this.DefaultLabel1.Size = new System.Drawing.Size(77, 12);
			this.DefaultLabel1.TabIndex = 8;
			this.DefaultLabel1.Text = "소유역 번호 :";
			this.DefaultLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// sheet
			// 
			this.sheet.About = "2.5.2007.2005";
			this.sheet.AccessibleDescription = "";
			this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sheet.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
			this.sheet.Location = new System.Drawing.Point(3, 57);
			this.sheet.Name = "sheet";
			this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																			   this.sheet_Sheet1});
			this.sheet.ShowShape = true;
			this.sheet.Size = new System.Drawing.Size(122, 100);
			this.sheet.TabIndex = 6;
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.sheet.TextTipAppearance = tipAppearance1;
			this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			// 
			// sheet_Sheet1
			// 
			this.sheet_Sheet1.Reset();
			this.sheet_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.sheet_Sheet1.ColumnCount = 1;
			this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "기저유량";
			this.sheet_Sheet1.Columns.Get(0, 0).Resizable = false;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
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
			this.sheet_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sheet_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.RowHeader.DefaultStyle.Locked = false;
			this.sheet_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheet_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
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
			this.numericUpDown.Location = new System.Drawing.Point(87, 27);
			this.numericUpDown.Maximum = new System.Decimal(new int[] {
																		  2000,
																		  0,
																		  0,
																		  0});
			this.numericUpDown.Name = "numericUpDown";
			this.numericUpDown.Size = new System.Drawing.Size(40, 21);
			this.numericUpDown.TabIndex = 5;
			this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericUpDown.Value = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.numericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
			// 
			// comboBox_Smallbasin
			// 
			this.comboBox_Smallbasin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_Smallbasin.Location = new System.Drawing.Point(87, 3);
			this.comboBox_Smallbasin.Name = "comboBox_Smallbasin";
			this.comboBox_Smallbasin.Size = new System.Drawing.Size(40, 20);
			this.comboBox_Smallbasin.TabIndex = 4;
			this.comboBox_Smallbasin.SelectedIndexChanged += new System.EventHandler(this.comboBox_Smallbasin_SelectedIndexChanged);
			// 
			// DefaultLabel2
			// 
			this.DefaultLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.DefaultLabel2.AutoSize = true;
			this.DefaultLabel2.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel2.Location = new System.Drawing.Point(15, 30);
			this.DefaultLabel2.Name = "DefaultLabel2";
			this.DefaultLabel2.Size = new System.Drawing.Size(65, 12);
			this.DefaultLabel2.TabIndex = 7;
			this.DefaultLabel2.Text = "지속 시간 :";
			this.DefaultLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Basefl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.DefaultLabel1);
			this.Controls.Add(this.sheet);
			this.Controls.Add(this.numericUpDown);
			this.Controls.Add(this.comboBox_Smallbasin);
			this.Controls.Add(this.DefaultLabel2);
			this.Name = "Basefl";
			this.Size = new System.Drawing.Size(128, 160);
			((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
