/*
 * Edits one boundary-condition stream. Setting the indexer stores the value as an IPrimitiveStream
 * and calls DataBinding, which copies water level, flux, section number, name and the formula list
 * into the text boxes, the spinner and a four-column grid. Edits then flow back: the text-box
 * handlers parse their text into the stream's scalar fields through IStream, grid cell changes
 * write into the matching Formular, and the spinner grows or shrinks the formula collection before
 * rebinding. Every handler reads the shared stream field and returns early while it is null.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

using DRARODOR.Data;
using FLDWAV.Data;
using FarPoint.Win.Spread;
using DRARODOR.Component;

namespace FLDWAV.Controls
{
	internal class BoundaryConditionEditor : DRARODOR.Controls.BaseControl
	{
		#region Member Section

		/// <summary>
		/// Null until the indexer receives an IPrimitiveStream. It is the only link between the
		/// controls and the data.
		/// </summary>
		private IPrimitiveStream stream;
		private System.ComponentModel.IContainer components;
		private DRARODOR.Controls.Default.DefaultTextBox textBox_Name;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;

		public BoundaryConditionEditor()
		{
			InitializeComponent();
		}

		#region Data Bind

		private void DataBinding()
		{
			// The grid, spinner and text-box handlers are detached while the controls are filled, so
			// loading values does not write them straight back into the stream. The finally block
			// reattaches them even when binding throws.
			sheet_Sheet1.CellChanged -= new SheetViewEventHandler(sheet_CellChanged);
			this.numericUpDown.ValueChanged -= new EventHandler(this.numericUpDown_ValueChanged);
			this.textBox_WaterLevel.TextChanged -= new EventHandler(this.textBox_WaterLevel_TextChanged);
			this.textBox_Flux.TextChanged -= new EventHandler(this.textBox_Flux_TextChanged);
			try
			{
				// Water level shows two decimals and flux one, so 12.345 displays as 12.35.
				// Because the text handlers are detached here, the stream keeps 12.345 until the
				// user types.
				this.textBox_WaterLevel.Text = (this.stream.WaterLevel).ToString("0.00");
				this.textBox_Flux.Text = (this.stream.Flux).ToString("0.0");
				// A section number of 0 hides the section label and box, and their old text is not
				// cleared.
				if (this.stream.Number != 0)
				{
					Label1.Visible = true;
					textBox_SectionNumber.Visible = true;
					this.textBox_SectionNumber.Text = (this.stream.Number).ToString();
				}
				else
				{
					Label1.Visible = false;
					textBox_SectionNumber.Visible = false;
				}
				this.textBox_Name.Text = this.stream.Name;
				FormularCollection fc = this.stream.FormularCollection;
				// The spinner's minimum is 1. A stream with an empty collection therefore raises
				// on this line, and the catch leaves the grid as it was.
				numericUpDown.Value = fc.Count;
				// Rows follow the spinner, not fc.Count directly, so the loop below and the
				// collection stay the same length only when the spinner accepted the count.
				sheet.ActiveSheet.RowCount = (int)numericUpDown.Value;
				for (int i=0;i<numericUpDown.Value;i++)
				{
					sheet.ActiveSheet.Cells[i, 0].Value = fc[i].Sign;
					sheet.ActiveSheet.Cells[i, 1].Value = fc[i].BasinType;
					// The number column is filled through Text, and its number cell type turns
					// that text into a value.
					sheet.ActiveSheet.Cells[i, 2].Text = fc[i].Number.ToString();
					sheet.ActiveSheet.Cells[i, 3].Value = fc[i].FluxType;
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e.Message, "BoundaryConditionEditor - DataBinding");
			}
			finally
			{
				sheet_Sheet1.CellChanged += new SheetViewEventHandler(sheet_CellChanged);
				this.numericUpDown.ValueChanged += new EventHandler(this.numericUpDown_ValueChanged);
				this.textBox_WaterLevel.TextChanged += new EventHandler(this.textBox_WaterLevel_TextChanged);
				this.textBox_Flux.TextChanged += new EventHandler(this.textBox_Flux_TextChanged);
			}
		}

		private void sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
		{
			if(stream == null)
				return;

			// A row or column of -1 means the change is not tied to a single cell, so it is
			// ignored.
			if(e.Row == -1 || e.Column == -1)
				return;
			// Every column is read as an int. The combo columns rely on the item index lining up
			// with the enum value, for example "+" as 0 and "-" as 1.
			int value = Convert.ToInt32(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
			switch(e.Column)
			{
				case 0:
					stream.FormularCollection[e.Row].Sign = (FormularSign)value;
					break;

				case 1:
					// BasinType is written from the combo index first. The lock decision then
					// compares the cell's display text with the combo item strings set in
					// InitializeComponent, so renaming those items changes which branch runs.
					stream.FormularCollection[e.Row].BasinType = (BasinType)value;
					// Only a channel row may pick inflow or outflow. Any other basin type locks
					// the type column and shows it as inflow.
					if (sheet.ActiveSheet.Cells[e.Row, e.Column].Text == "소유역")
					{
						sheet.ActiveSheet.Cells[e.Row, 3].Locked = true;
						sheet.ActiveSheet.Cells[e.Row, 3].Text = "유입량";
					}
					else if(sheet.ActiveSheet.Cells[e.Row, e.Column].Text == "하도")
					{
						sheet.ActiveSheet.Cells[e.Row, 3].Locked = false;
					}
					else
					{
						sheet.ActiveSheet.Cells[e.Row, 3].Locked = true;
						sheet.ActiveSheet.Cells[e.Row, 3].Text = "유입량";
					}
					break;

				case 2:
					// The number cell type limits typed values to whole numbers from 1 to 1000.
					stream.FormularCollection[e.Row].Number = value;
					break;

				case 3:
					stream.FormularCollection[e.Row].FluxType = (FluxType)value;
					break;
			}
		}

		private void numericUpDown_ValueChanged(object sender, EventArgs e)
		{
			if(stream == null)
				return;
			// Grid rows are resized before the collection, and the try block below does not cover
			// this line.
			sheet.ActiveSheet.RowCount = (int)numericUpDown.Value;
			try
			{
				FormularCollection fc = this.stream.FormularCollection;
				// There are three cases: growth appends default formulas, a drop of exactly one
				// removes the last entry, and any other drop uses the loop. When Value equals
				// Count, the loop runs zero times.
				if (numericUpDown.Value > fc.Count)
				{
					// For example, Count 3 and Value 5 gives addCount 2, appending two
					// Plus/Channel/1/In formulas.
					int addCount = (int)numericUpDown.Value - fc.Count;
					for (int i = 0; i < addCount; i++)
					{
						fc.Add(new Formular(FormularSign.Plus, BasinType.Channel, 1, FluxType.In));
					}
				}
				else if (numericUpDown.Value == (fc.Count - 1))
				{
					fc.RemoveAt(fc.Count - 1);
				}
				else
				{
					// The loop removes trailing entries from the last index down to index Value.
					// For example, Count 5 and Value 2 removes indexes 4, 3 and 2.
					for (int i = fc.Count - 1; i > (int)numericUpDown.Value - 1; i--)
					{
						fc.RemoveAt(i);
					}
				}
				// Rebinding redraws the grid from the collection after it was resized. DataBinding
				// detaches this handler first, so setting the spinner there does not re-enter this
				// method.
				this.DataBinding();
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.Message + Environment.NewLine,
					   "BoundaryConditionEditor Control - numericUpDown_ValueChanged");
			}
		}

		#endregion

		#region STRUCTURE Propertys

		/// <summary>
		/// Storage is left to the base class, and only the setter adds binding.
		/// </summary>
		public override DRARODOR.Data.IDataObject this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				base[index] = value;
				// A value that is not an IPrimitiveStream sets stream to null. DataBinding then
				// fails inside its catch, and the edit handlers do nothing.
				this.stream = value as IPrimitiveStream;
				this.DataBinding();
			}
		}

		DRARODOR.Controls.Default.DefaultLabel DefaultLabel3;
		protected System.Windows.Forms.GroupBox GroupBox1;
		private System.Windows.Forms.Panel Panel2;
		private COSFIM.Controls.NumericUpDownEx numericUpDown;
		private System.Windows.Forms.Panel Panel4;
		private System.Windows.Forms.Panel Panel5;
		private System.Windows.Forms.Panel Panel6;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel6;

		/// <summary>
		/// Unlike the other text handlers, this one stays attached during DataBinding, so loading
		/// the section text parses and writes the same number back. Text that does not parse is
		/// ignored, and the stream keeps its last valid number.
		/// </summary>
		private void textBox_SectionNumber_TextChanged(object sender, System.EventArgs e)
		{
			if(stream == null)
				return;

			int number;
			if (!int.TryParse(this.textBox_SectionNumber.Text, out number))
				return;
			((IStream)this.stream).Number = number;
		}

		private void textBox_WaterLevel_TextChanged(object sender, System.EventArgs e)
		{
			if(stream == null)
				return;

			double waterLevel;
			// TryParse uses the current culture, so the accepted decimal separator depends on the
			// machine's settings.
			if (!double.TryParse(this.textBox_WaterLevel.Text, out waterLevel))
				return;
			((IStream)this.stream).WaterLevel = waterLevel;
		}

		DRARODOR.Controls.Default.DefaultTextBox textBox_SectionNumber;
		DRARODOR.Controls.Default.DefaultLabel Label1;
		private void textBox_Flux_TextChanged(object sender, System.EventArgs e)
		{
			if(stream == null)
				return;

			double flux;
			if (!double.TryParse(this.textBox_Flux.Text, out flux))
				return;
			((IStream)this.stream).Flux = flux;
		}

		#endregion

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Disposing the container releases the components it tracks. The child controls are
		/// released through the base class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out the group box, text boxes and grid. The spinner is limited to 1 through 720,
		/// which caps how many formulas the grid can hold.
		/// </summary>
		private void InitializeComponent()
		{
			FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
			FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType2 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType3 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
			this.textBox_Name = new DRARODOR.Controls.Default.DefaultTextBox();
			this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
			this.DefaultLabel3 = new DRARODOR.Controls.Default.DefaultLabel();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.Panel2 = new System.Windows.Forms.Panel();
			this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
			this.Panel4 = new System.Windows.Forms.Panel();
			this.Panel5 = new System.Windows.Forms.Panel();
			this.Panel6 = new System.Windows.Forms.Panel();
			this.DefaultLabel6 = new DRARODOR.Controls.Default.DefaultLabel();
			this.textBox_WaterLevel = new DRARODOR.Controls.Default.DefaultTextBox();
			this.DefaultLabel7 = new DRARODOR.Controls.Default.DefaultLabel();
			this.textBox_Flux = new DRARODOR.Controls.Default.DefaultTextBox();
			this.DefaultLabel8 = new DRARODOR.Controls.Default.DefaultLabel();
			this.textBox_SectionNumber = new DRARODOR.Controls.Default.DefaultTextBox();
			this.Label1 = new DRARODOR.Controls.Default.DefaultLabel();
			this.sheet = new DRARODOR.Component.Sheet();
			this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
			this.SuspendLayout();
			// 
			// textBox_Name
			// 
			this.textBox_Name.Location = new System.Drawing.Point(84, 17);
			this.textBox_Name.Name = "textBox_Name";
			this.textBox_Name.ReadOnly = true;
			this.textBox_Name.Size = new System.Drawing.Size(100, 21);
			this.textBox_Name.TabIndex = 1;
			// 
			// DefaultLabel1
			// 
			this.DefaultLabel1.AutoSize = true;
			this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel1.Location = new System.Drawing.Point(8, 20);
			this.DefaultLabel1.Name = "DefaultLabel1";
			this.DefaultLabel1.Size = new System.Drawing.Size(45, 12);
			this.DefaultLabel1.TabIndex = 0;
			this.DefaultLabel1.Text = "이 름 : ";
			// 
			// DefaultLabel3
			// 
			this.DefaultLabel3.AutoSize = true;
			this.DefaultLabel3.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel3.Location = new System.Drawing.Point(36, 96);
			this.DefaultLabel3.Name = "DefaultLabel3";
			this.DefaultLabel3.Size = new System.Drawing.Size(81, 12);
			this.DefaultLabel3.TabIndex = 0;
			this.DefaultLabel3.Text = "수문모형 연계";
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.Panel2);
			this.GroupBox1.Controls.Add(this.numericUpDown);
			this.GroupBox1.Controls.Add(this.textBox_Name);
			this.GroupBox1.Controls.Add(this.DefaultLabel1);
			this.GroupBox1.Controls.Add(this.DefaultLabel3);
			this.GroupBox1.Controls.Add(this.Panel4);
			this.GroupBox1.Controls.Add(this.Panel5);
			this.GroupBox1.Controls.Add(this.Panel6);
			this.GroupBox1.Controls.Add(this.DefaultLabel6);
			this.GroupBox1.Controls.Add(this.textBox_WaterLevel);
			this.GroupBox1.Controls.Add(this.DefaultLabel7);
			this.GroupBox1.Controls.Add(this.textBox_Flux);
			this.GroupBox1.Controls.Add(this.DefaultLabel8);
			this.GroupBox1.Controls.Add(this.textBox_SectionNumber);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Controls.Add(this.sheet);
			this.GroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GroupBox1.ForeColor = System.Drawing.Color.Sienna;
			this.GroupBox1.Location = new System.Drawing.Point(0, 0);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(432, 320);
			this.GroupBox1.TabIndex = 1;
			this.GroupBox1.TabStop = false;
			// 
			// Panel2
			// 
			this.Panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.Panel2.BackColor = System.Drawing.Color.Gainsboro;
			this.Panel2.Location = new System.Drawing.Point(120, 100);
			this.Panel2.Name = "Panel2";
			this.Panel2.Size = new System.Drawing.Size(304, 2);
			this.Panel2.TabIndex = 2;
			// 
			// numericUpDown
			// 
			this.numericUpDown.Location = new System.Drawing.Point(8, 113);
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
			this.numericUpDown.TabIndex = 4;
			this.numericUpDown.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// Panel4
			// 
			this.Panel4.BackColor = System.Drawing.Color.Gainsboro;
			this.Panel4.Location = new System.Drawing.Point(4, 100);
			this.Panel4.Name = "Panel4";
			this.Panel4.Size = new System.Drawing.Size(24, 2);
			this.Panel4.TabIndex = 2;
			// 
			// Panel5
			// 
			this.Panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.Panel5.BackColor = System.Drawing.Color.Gainsboro;
			this.Panel5.Location = new System.Drawing.Point(120, 48);
			this.Panel5.Name = "Panel5";
			this.Panel5.Size = new System.Drawing.Size(304, 2);
			this.Panel5.TabIndex = 2;
			// 
			// Panel6
			// 
			this.Panel6.BackColor = System.Drawing.Color.Gainsboro;
			this.Panel6.Location = new System.Drawing.Point(4, 48);
			this.Panel6.Name = "Panel6";
			this.Panel6.Size = new System.Drawing.Size(24, 2);
			this.Panel6.TabIndex = 2;
			// 
			// DefaultLabel6
			// 
			this.DefaultLabel6.AutoSize = true;
			this.DefaultLabel6.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel6.Location = new System.Drawing.Point(36, 44);
			this.DefaultLabel6.Name = "DefaultLabel6";
			this.DefaultLabel6.Size = new System.Drawing.Size(57, 12);
			this.DefaultLabel6.TabIndex = 0;
			this.DefaultLabel6.Text = "초기 설정";
			// 
			// textBox_WaterLevel
			// 
			this.textBox_WaterLevel.Location = new System.Drawing.Point(84, 65);
			this.textBox_WaterLevel.Name = "textBox_WaterLevel";
			this.textBox_WaterLevel.Size = new System.Drawing.Size(100, 21);
			this.textBox_WaterLevel.TabIndex = 1;
			this.textBox_WaterLevel.TextChanged += new System.EventHandler(this.textBox_WaterLevel_TextChanged);
			// 
			// DefaultLabel7
			// 
			this.DefaultLabel7.AutoSize = true;
			this.DefaultLabel7.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel7.Location = new System.Drawing.Point(196, 68);
			this.DefaultLabel7.Name = "DefaultLabel7";
			this.DefaultLabel7.Size = new System.Drawing.Size(65, 12);
			this.DefaultLabel7.TabIndex = 0;
			this.DefaultLabel7.Text = "초기유량 : ";
			// 
			// textBox_Flux
			// 
			this.textBox_Flux.Location = new System.Drawing.Point(284, 65);
			this.textBox_Flux.Name = "textBox_Flux";
			this.textBox_Flux.Size = new System.Drawing.Size(100, 21);
			this.textBox_Flux.TabIndex = 1;
			this.textBox_Flux.TextChanged += new System.EventHandler(this.textBox_Flux_TextChanged);
			// 
			// DefaultLabel8
			// 
			this.DefaultLabel8.AutoSize = true;
			this.DefaultLabel8.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel8.Location = new System.Drawing.Point(8, 68);
			this.DefaultLabel8.Name = "DefaultLabel8";
			this.DefaultLabel8.Size = new System.Drawing.Size(65, 12);
			this.DefaultLabel8.TabIndex = 0;
			this.DefaultLabel8.Text = "초기수위 : ";
			// 
			// textBox_SectionNumber
			// 
			this.textBox_SectionNumber.Location = new System.Drawing.Point(288, 16);
			this.textBox_SectionNumber.Name = "textBox_SectionNumber";
			this.textBox_SectionNumber.Size = new System.Drawing.Size(80, 21);
			this.textBox_SectionNumber.TabIndex = 1;
			this.textBox_SectionNumber.TextChanged += new System.EventHandler(this.textBox_SectionNumber_TextChanged);
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.ForeColor = System.Drawing.Color.Sienna;
			this.Label1.Location = new System.Drawing.Point(196, 20);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(89, 12);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "적용단면번호 : ";
			// 
			// sheet
			// 
			this.sheet.About = "2.5.2007.2005";
			this.sheet.AccessibleDescription = "sheet, Sheet1";
			this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sheet.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.sheet.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.sheet.HorizontalScrollBarHeight = 20;
			this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.sheet.Location = new System.Drawing.Point(8, 144);
			this.sheet.Name = "sheet";
			this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																			   this.sheet_Sheet1});
			this.sheet.Size = new System.Drawing.Size(400, 152);
			this.sheet.TabIndex = 3;
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.sheet.TextTipAppearance = tipAppearance1;
			this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.sheet.VerticalScrollBarWidth = 20;
			// 
			// sheet_Sheet1
			// 
			this.sheet_Sheet1.Reset();
			this.sheet_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.sheet_Sheet1.ColumnCount = 4;
			this.sheet_Sheet1.RowCount = 0;
			this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "부호";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "유역종류";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "유역번호(명)";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "속성";
			this.sheet_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheet_Sheet1.Columns.Default.Resizable = false;
			comboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
			comboBoxCellType1.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.Index;
			comboBoxCellType1.Items = new string[] {
													   "+",
													   "-"};
			this.sheet_Sheet1.Columns.Get(0).CellType = comboBoxCellType1;
			this.sheet_Sheet1.Columns.Get(0).Label = "부호";
			this.sheet_Sheet1.Columns.Get(0).Width = 80F;
			comboBoxCellType2.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
			comboBoxCellType2.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.Index;
			comboBoxCellType2.Items = new string[] {
													   "하도",
													   "소유역"};
			this.sheet_Sheet1.Columns.Get(1).CellType = comboBoxCellType2;
			this.sheet_Sheet1.Columns.Get(1).Label = "유역종류";
			this.sheet_Sheet1.Columns.Get(1).Width = 80F;
			numberCellType1.DecimalPlaces = 0;
			numberCellType1.MaximumValue = 1000;
			numberCellType1.MinimumValue = 1;
			numberCellType1.SpinButton = true;
			this.sheet_Sheet1.Columns.Get(2).CellType = numberCellType1;
			this.sheet_Sheet1.Columns.Get(2).Label = "유역번호(명)";
			this.sheet_Sheet1.Columns.Get(2).Width = 100F;
			comboBoxCellType3.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
			comboBoxCellType3.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.Index;
			comboBoxCellType3.Items = new string[] {
													   "유입량",
													   "유출량"};
			this.sheet_Sheet1.Columns.Get(3).CellType = comboBoxCellType3;
			this.sheet_Sheet1.Columns.Get(3).Label = "속성";
			this.sheet_Sheet1.Columns.Get(3).Width = 80F;
			this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
			this.sheet_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.DefaultStyle.Locked = false;
			this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.sheet_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Sheet1.LockBackColor = System.Drawing.Color.Gainsboro;
			this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.sheet_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sheet_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.RowHeader.DefaultStyle.Locked = false;
			this.sheet_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheet_Sheet1.RowHeader.Rows.Default.Resizable = false;
			this.sheet_Sheet1.Rows.Default.Resizable = false;
			this.sheet_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sheet_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.SheetCornerStyle.Locked = false;
			this.sheet_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.sheet.SetActiveViewport(1, 0);
			// 
			// BoundaryConditionEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GroupBox1);
			this.Name = "BoundaryConditionEditor";
			this.Size = new System.Drawing.Size(432, 320);
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		DRARODOR.Component.Sheet sheet;
		/// <summary>
		/// The grid's only sheet. Its CellChanged handler is attached only in DataBinding's finally
		/// block, so grid edits are not forwarded until the indexer has been set once.
		/// </summary>
		FarPoint.Win.Spread.SheetView sheet_Sheet1;
		protected DRARODOR.Controls.Default.DefaultTextBox textBox_WaterLevel;
		protected DRARODOR.Controls.Default.DefaultLabel DefaultLabel7;
		protected DRARODOR.Controls.Default.DefaultTextBox textBox_Flux;
		protected DRARODOR.Controls.Default.DefaultLabel DefaultLabel8;
	}
}
