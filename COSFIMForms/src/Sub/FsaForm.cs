/*
 * Edits the Fsa arrays of a River in a grid and writes each edit straight back into them. Setting
 * the indexer stores the River and sizes the grid: one column for CurrentData in single mode, or
 * HData plus one column per dam otherwise. It then labels rows, resizes the window, binds values
 * through DataBinding and applies locks through IsUnitPart. sheet_Change copies edited cells into
 * the matching array and raises ButtonClicked; DataBinding detaches it while loading so loaded
 * values are not taken as edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using DRARODOR.Forms;

using COSFIM.Data;
using COSFIM.IO.SPEC;

namespace COSFIM.Forms.Sub
{
	internal class FsaForm : BaseForm, IUnitPart
	{
		private System.ComponentModel.Container components = null;
		private DRARODOR.Component.Sheet sheet;
		private FarPoint.Win.Spread.SheetView sheet_Sheet1;
		private DRARODOR.Controls.Default.DefaultGroupBox DefaultGroupBox1;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			this.DefaultGroupBox1 = new DRARODOR.Controls.Default.DefaultGroupBox();
			this.sheet = new DRARODOR.Component.Sheet();
			this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.DefaultGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
			this.SuspendLayout();
			// 
			// DefaultGroupBox1
			// 
			this.DefaultGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.DefaultGroupBox1.Controls.Add(this.sheet);
			this.DefaultGroupBox1.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultGroupBox1.Location = new System.Drawing.Point(7, 7);
			this.DefaultGroupBox1.Name = "DefaultGroupBox1";
			this.DefaultGroupBox1.Size = new System.Drawing.Size(512, 488);
			this.DefaultGroupBox1.TabIndex = 28;
			this.DefaultGroupBox1.TabStop = false;
			this.DefaultGroupBox1.Text = "Fsa값 설정";
			// 
			// sheet
			// 
			this.sheet.About = "2.5.2007.2005";
			this.sheet.AccessibleDescription = "";
			this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sheet.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.sheet.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.sheet.Location = new System.Drawing.Point(8, 16);
			this.sheet.Name = "sheet";
			this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																			   this.sheet_Sheet1});
			this.sheet.Size = new System.Drawing.Size(494, 464);
			this.sheet.TabIndex = 1;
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
			this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.sheet_Sheet1.ColumnCount = 10;
			this.sheet_Sheet1.RowCount = 1;
			this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
			this.sheet_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheet_Sheet1.Columns.Default.Resizable = false;
			this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
			this.sheet_Sheet1.DefaultStyle.Locked = false;
			this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.sheet_Sheet1.RowHeader.Cells.Get(0, 0).Value = "전체";
			this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.sheet_Sheet1.RowHeader.Columns.Get(0).Width = 45F;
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
			// 
			// FsaForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(526, 502);
			this.Controls.Add(this.DefaultGroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "FsaForm";
			this.Text = "포화유출률(Fsa) 설정";
			this.DefaultGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		#region Event * Field

		public event EventHandler ButtonClicked;

		private River data;

		#endregion Event * Field


		#region 생성자 * 소멸자

		/// <summary>
		/// 생성자
		/// </summary>
		public FsaForm()
		{			
			try
			{
				InitializeComponent();
				// Overrides the designer's width of 45 for the row header, so it has to follow
				// InitializeComponent.
				sheet.ActiveSheet.RowHeader.Columns.Get(0).Width = 58;
			}
			catch (Exception e)
			{
				TraceWriter(e);
			}
		}
		#endregion

		#region Property

		/// <summary>
		/// 단일 및 배수 여부
		/// </summary>
		public bool IsUnitPart
		{
			set
			{
				try
				{
					// Every cell is locked first, so any cell not reopened below stays locked,
					// such as rows past a dam's Fsa length.
					for(int i = 0; i < sheet.ActiveSheet.RowCount; i++)
						for(int j = 0; j < sheet.ActiveSheet.ColumnCount; j++)
							sheet.ActiveSheet.Cells[i, j].Locked = true;

					// Row 0 and the other rows get opposite states. With value true, row 0 is
					// locked and rows 1 and up are editable; with false it is the reverse. This
					// reads data, so it is set only after the indexer has stored it.
					if(data.IsSingleMode())
						for(int i = 0; i <  sheet.ActiveSheet.RowCount; i++)
							sheet.ActiveSheet.Cells[i, 0].Locked = (i == 0) ? value : !value;
					else
					{
						for(int i = 0; i < sheet.ActiveSheet.RowCount; i++)
							sheet.ActiveSheet.Cells[i, 0].Locked = (i == 0) ? value : !value;

						// Dam i maps to column i + 1. A dam with 3 values affects only rows 0 to
						// 2.
						for(int i = 0; i < data.DamCount; i++)
							for(int j = 0; j < data.Data[i].Fsa.Length && j < sheet.ActiveSheet.RowCount; j++)
								sheet.ActiveSheet.Cells[j, i + 1].Locked = (j == 0) ? value : !value;
					}
					
					// Shading is applied last so DimGray always matches the final lock state.
					for(int i = 0; i < sheet.ActiveSheet.RowCount; i++)
						for(int j = 0; j < sheet.ActiveSheet.ColumnCount; j++)
							sheet.ActiveSheet.Cells[i, j].BackColor = (sheet.ActiveSheet.Cells[i, j].Locked) ? Color.DimGray : Color.Empty;
				}
				catch (Exception e)
				{
					TraceWriter(e);
				}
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
				
				try
				{
					SuspendLayout();
					data = value as River;
					NumberCellType cellType = DRARODOR.Component.Sheet.NumberCellType(2);

					if(data.IsSingleMode())
					{
						sheet.ActiveSheet.RowCount = data.CurrentData.Fsa.Length;
						sheet.ActiveSheet.ColumnCount = 1;

						sheet.ActiveSheet.Columns[0].Label = data.CurrentData.Name;						
						sheet.ActiveSheet.Columns[0].CellType = cellType;						
						sheet.ActiveSheet.Columns[0].VerticalAlignment = CellVerticalAlignment.Center;						
						sheet.ActiveSheet.Columns[0].HorizontalAlignment = CellHorizontalAlignment.Center;

						WLOBSSPECReader wlobsSpec = null;
						SubBasinSPECReader subBasinSpec = null;

						// The type of CurrentData chooses the reader. An OptionData is named by
						// its own name; anything else is named by the river code. Row i reads
						// entry i - 1, and row 0 keeps its label.
						bool isFLD = data.CurrentData is OptionData; 

						//댐 단일
						if(isFLD)	
							wlobsSpec = new WLOBSSPECReader("C:\\COSFIM\\GUI\\WLOBS.SPEC");
						//소유역 단일
						else		
							subBasinSpec = new SubBasinSPECReader("C:\\COSFIM\\GUI\\SUBBASIN.SPEC");
						
						for(int i = 1; i < sheet.ActiveSheet.Rows.Count; i++)
						{
							if(isFLD)
								sheet.ActiveSheet.Rows[i].Label = wlobsSpec.GetName(data.CurrentData.Name, (i - 1));
							else
								sheet.ActiveSheet.Rows[i].Label = subBasinSpec.GetName(data.Code, (i - 1));
						}											
					}
					else
					{
						// Rows follow HData's Fsa length. A longer dam array is cut at this count,
						// and a shorter one leaves empty cells.
						sheet.ActiveSheet.RowCount = data.HData.Fsa.Length;
						sheet.ActiveSheet.ColumnCount = data.DamCount + 1;
						
						sheet.ActiveSheet.Columns[0].Label = data.HData.Name;						
						sheet.ActiveSheet.Columns[0].CellType = cellType;						
						sheet.ActiveSheet.Columns[0].VerticalAlignment = CellVerticalAlignment.Center;						
						sheet.ActiveSheet.Columns[0].HorizontalAlignment = CellHorizontalAlignment.Center;

						for(int i = 1; i < sheet.ActiveSheet.ColumnCount; i++)
						{
							sheet.ActiveSheet.Columns[i].Label = data.Data[i - 1].Name;
							sheet.ActiveSheet.Columns[i].CellType = cellType;
							sheet.ActiveSheet.Columns[i].VerticalAlignment = CellVerticalAlignment.Center;
							sheet.ActiveSheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
						}

						for(int i = 1; i < sheet.ActiveSheet.Rows.Count; i++)
						{
							sheet.ActiveSheet.Rows[i].Label = i.ToString();
						}
					}

					// Sizes the window to the grid: 90 plus all column widths across, and 56 plus
					// 20 per row down. For example, 12 rows give a height of 296.
					double newWidth = 90;
					double newHeight = 56;
					
					foreach(Column column in sheet.ActiveSheet.Columns)
						newWidth += column.Width;

					newHeight += (20 * sheet.ActiveSheet.RowCount);

					ClientSize = new Size((int)newWidth, (int)newHeight);

					// Binding must come before IsUnitPart because DataBinding unlocks each cell it
					// fills.
					DataBinding();

					IsUnitPart = data.IsUnityPart;
				}
				catch (Exception e)
				{
					TraceWriter(e);
				}
				finally
				{
					ResumeLayout(true);
				}
			}
		}
		#endregion Property
		
		#region Method

		/// <summary>
		/// Data Source -> Form Control
		/// </summary>
		private void DataBinding()
		{
			// Detached so these writes do not reach sheet_Change, copy back and raise
			// ButtonClicked. Removing before re-adding also avoids a double subscription.
			sheet_Sheet1.CellChanged -= new SheetViewEventHandler(sheet_Change);

			try
			{
				//단일일 경우
				if(data.IsSingleMode())
					for(int i = 0; i < sheet.ActiveSheet.Rows.Count; i++)
					{
						sheet.ActiveSheet.Cells[i, 0].Value = data.CurrentData.Fsa[i];
						sheet.ActiveSheet.Cells[i, 0].Locked = false;
					}
				else
				{
					for(int i = 0; i < sheet.ActiveSheet.Rows.Count; i++)
					{
						sheet.ActiveSheet.Cells[i, 0].Value = data.HData.Fsa[i];
						sheet.ActiveSheet.Cells[i, 0].Locked = false;
					}

					for(int i = 0; i < data.DamCount; i++)
					{
						for(int j = 0; j < data.Data[i].Fsa.Length && j < sheet.ActiveSheet.RowCount; j++)
						{
							sheet.ActiveSheet.Cells[j, i + 1].Value = data.Data[i].Fsa[j];
							sheet.ActiveSheet.Cells[j, i + 1].Locked = false;
						}
					}
				}
			}
			catch (Exception e)
			{
				TraceWriter(e);
			}
			finally
			{
				sheet_Sheet1.CellChanged += new SheetViewEventHandler(sheet_Change);
			}
		}

		double editValue;

		private void sheet_Change(object sender, SheetViewEventArgs e)
		{
			if(data == null) return;
			
			try
			{
				// A null value converts to 0. Non-numeric text throws and is traced, so nothing
				// changes and no event is raised.
				editValue = Convert.ToDouble(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);

				if(data.IsSingleMode())
				{
					data.CurrentData.Fsa[e.Row] = editValue;
				}
				else
				{
					// Column 0 is HData and column c is dam c - 1. A row past that dam's length is
					// not written, but ButtonClicked is still raised.
					if(e.Column == 0)
						data.HData.Fsa[e.Row] = editValue;
					else if(data.Data[e.Column - 1].Fsa.Length > e.Row)
						data.Data[e.Column - 1].Fsa[e.Row] = editValue;
				}

				if(ButtonClicked != null)
					ButtonClicked(this, EventArgs.Empty);
			}
			catch (Exception ex)
			{
				TraceWriter(ex);
			}
		}
		#endregion Method
	}
}
