/*
 * A WinForms user control that lists lava entries in a three-column grid (date, duration, height)
 * and lets the user edit, add and remove them. Data arrives through the indexer setter, which
 * takes an OptionData, keeps its lava collection and current time, and calls DataBinding to
 * rebuild the grid from the collection. The spinner's value mirrors the entry count: raising or
 * lowering it adds or trims entries, the remove button deletes the last clicked row, and cell
 * edits write back into the collection, with most changes ending in a rebind. Grid row 0 is a
 * fixed, locked row holding the current time, so grid row n shows collection entry n - 1.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DRARODOR.Data;

using COSFIM.Data;
using DRARODOR.Component;
using FarPoint.Win.Spread.CellType;

namespace COSFIM.Controls
{
	/// <summary>
	/// LavaControl에 대한 요약 설명입니다.
	/// </summary>
	public class LavaControl : DRARODOR.Controls.BaseControl
	{
		private System.ComponentModel.IContainer components;
		COSFIM.Controls.NumericUpDownEx numericUpDown;
		private DRARODOR.Component.Sheet sheet;
		private FarPoint.Win.Spread.SheetView sheet_Sheet1;
		private DRARODOR.Controls.Default.DefaultButton Button_Remove;

		#region 인스턴스 변수 선언
		/// <summary>
		/// Entries shown in the grid. It is null until the indexer setter runs, which
		/// numericUpDown_ValueChanged checks before acting.
		/// </summary>
		private LavaCollecion lavaCollection;

		/// <summary>
		/// Written into the fixed first grid row and passed to CreateDataTable on every rebind.
		/// </summary>
		private SimpleDateTime currentTime;
		private int timeInterval;

		/// <summary>
		/// Grid row last clicked or edited, with -1 before any. The remove button reads it.
		/// </summary>
		int lastSelRow = -1;
		#endregion

		#region 리소스 정리
		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region 구성 요소 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 이 메서드의 내용을 
		/// 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType1 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LavaControl));
			this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
			this.sheet = new DRARODOR.Component.Sheet();
			this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.Button_Remove = new DRARODOR.Controls.Default.DefaultButton();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
			this.SuspendLayout();
			// 
			// numericUpDown
			// 
			this.numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown.Location = new System.Drawing.Point(303, 3);
			this.numericUpDown.Maximum = new System.Decimal(new int[] {
																		  1000,
																		  0,
																		  0,
																		  0});
			this.numericUpDown.Minimum = new System.Decimal(new int[] {
																		  1,
																		  0,
																		  0,
																		  0});
			this.numericUpDown.Name = "numericUpDown";
			this.numericUpDown.Size = new System.Drawing.Size(48, 21);
			this.numericUpDown.TabIndex = 7;
			this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericUpDown.Value = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// sheet
			// 
			this.sheet.About = "2.5.2007.2005";
			this.sheet.AccessibleDescription = "sheet, Sheet1, Row 0, Column 0, ";
			this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sheet.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.sheet.Location = new System.Drawing.Point(3, 3);
			this.sheet.Name = "sheet";
			this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																			   this.sheet_Sheet1});
			this.sheet.Size = new System.Drawing.Size(294, 180);
			this.sheet.TabIndex = 4;
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.sheet.TextTipAppearance = tipAppearance1;
			this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.sheet.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_CellClick);
			// 
			// sheet_Sheet1
			// 
			this.sheet_Sheet1.Reset();
			this.sheet_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.sheet_Sheet1.ColumnCount = 3;
			this.sheet_Sheet1.RowCount = 1;
			this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "일자";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "지속시간";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "높이";
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			dateTimeCellType1.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType1.Calendar")));
			dateTimeCellType1.DateDefault = new System.DateTime(2006, 10, 25, 10, 27, 45, 0);
			dateTimeCellType1.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
			dateTimeCellType1.SpinButton = true;
			dateTimeCellType1.TimeDefault = new System.DateTime(2006, 10, 25, 10, 27, 45, 0);
			dateTimeCellType1.UserDefinedFormat = "yy/MM/dd HH:mm";
			this.sheet_Sheet1.Columns.Get(0).CellType = dateTimeCellType1;
			this.sheet_Sheet1.Columns.Get(0).Label = "일자";
			this.sheet_Sheet1.Columns.Get(0).Locked = true;
			this.sheet_Sheet1.Columns.Get(0).Width = 112F;
			this.sheet_Sheet1.Columns.Get(2).Label = "높이";
			this.sheet_Sheet1.Columns.Get(2).Width = 65F;
			this.sheet_Sheet1.DataAutoSizeColumns = false;
			this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
			this.sheet_Sheet1.DefaultStyle.Locked = false;
			this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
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
			// Button_Remove
			// 
			this.Button_Remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.Button_Remove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Button_Remove.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Button_Remove.Location = new System.Drawing.Point(303, 30);
			this.Button_Remove.Name = "Button_Remove";
			this.Button_Remove.Size = new System.Drawing.Size(48, 23);
			this.Button_Remove.TabIndex = 6;
			this.Button_Remove.Text = "제거";
			this.Button_Remove.Click += new System.EventHandler(this.Button_Remove_Click);
			// 
			// LavaControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.numericUpDown);
			this.Controls.Add(this.sheet);
			this.Controls.Add(this.Button_Remove);
			this.Name = "LavaControl";
			this.Size = new System.Drawing.Size(362, 194);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds the child controls only. The grid shows data only after the indexer is assigned.
		/// </summary>
		public LavaControl()
		{
			InitializeComponent();
		}

		#region 메서드 오버라이드
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override DRARODOR.Data.IDataObject this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				base[index] = value;

				// The value must be an OptionData. Otherwise the cast yields null and the next
				// line throws.
				OptionData optionData = value as OptionData;
                // Hours between the start and current dates, times steps per hour. For example, 24
                // hours with a TimeUnit of 10 gives 24 * 6 = 144. The integer division means a
                // unit of 7 counts as 8 steps per hour.
                this.timeInterval = ((int)SimpleDateTime.Compare(optionData.CurrentTime.Date,
					optionData.StartTime.Date).TotalHours) * (60 / optionData.TimeUnit);

				lavaCollection = optionData.LavaCollection;
				currentTime = optionData.CurrentTime;

                // DataBinding sets the spinner's Value again with its ValueChanged handler
                // detached.
                this.numericUpDown.Text = this.lavaCollection.Count.ToString();
				
				DataBinding();
			}
		}
		#endregion
		
		#region 기본 메서드 선언
		/// <summary>
		/// 라바정보을 그리드뷰에 Binding 한다.
		/// </summary>
		private void DataBinding()
		{
			try
			{
                // Setting the data source rebuilds the rows, so the fixed first row's value, lock
                // and label must be applied after it.
                this.sheet.ActiveSheet.DataSource = lavaCollection.CreateDataTable(currentTime.Date);
                this.sheet.ActiveSheet.Cells[0, 0].Value = currentTime.Date;
				this.sheet.ActiveSheet.Rows[0].Locked = true;
				this.sheet.ActiveSheet.Rows[0].Label = " ";

				for(int i = 0; i < this.sheet.ActiveSheet.ColumnCount; i++)
				{
					this.sheet.ActiveSheet.Columns[i].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
					this.sheet.ActiveSheet.Columns[i].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
				}				

				// Data rows are labelled 1, 2, and so on, and row 0 keeps the blank label set
				// above.
				for(int i = 0; i < this.sheet.ActiveSheet.RowCount; i++)
				{
					if(i > 0)
					{
                        this.sheet.ActiveSheet.Rows[i].Label = i.ToString();
					}
				}				

				// Replaces the designer's date cell type on column 0 with one that has no
				// drop-down button, in the same format.
				DateTimeCellType dc1 = new DateTimeCellType();
				dc1.DateTimeFormat = DateTimeFormat.UserDefined;
				dc1.DropDownButton = false;
				dc1.UserDefinedFormat = "yy/MM/dd HH:mm";
				this.sheet.ActiveSheet.Columns[0].CellType = dc1;				

				// The duration and height columns get number cell types from the Sheet helper.
				NumberCellType nc1 = DRARODOR.Component.Sheet.NumberCellType(1);				
				this.sheet.ActiveSheet.Columns[1].CellType = nc1;
				NumberCellType nc2 = DRARODOR.Component.Sheet.NumberCellType(3);				
				this.sheet.ActiveSheet.Columns[2].CellType = nc2;

				// Detach the handler so setting the spinner to the collection size does not add or
				// remove entries and rebind again.
				this.numericUpDown.ValueChanged -= new System.EventHandler(this.numericUpDown_ValueChanged);
                this.numericUpDown.Value = (Decimal)lavaCollection.Count;
				this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			}
			catch(Exception exception)
			{
				// Any failure is rethrown in a new exception that keeps the original as its inner
				// exception.
				throw new Exception("Lava 데이터를 바인딩 하는 도중 발생 했습니다.", exception);
			}
		}
		#endregion

		#region 이벤트 함수 정의
		/// <summary>
		/// Lava를 리스트에서 삭제한다.
		/// </summary>
		private void Button_Remove_Click(object sender, System.EventArgs e)
		{
			// Catches a stale selection past the last data row. For example, with 3 entries the
			// grid has rows 0 to 3, so a stored row of 4 shows the message.
			if(this.lastSelRow > this.lavaCollection.Count)
			{
				DRARODOR.Util.InfoMessage("더이상 제거할 Row 가 존재하지 않습니다.");
				return;
			}

			// -1 means no row has been clicked yet, and row 0 cannot be removed. The last
			// remaining entry is never removed, because the spinner cannot go below 1.
			if(this.lastSelRow != -1 && lastSelRow != 0 && this.numericUpDown.Value != 1)
			{				
				// Grid row 0 is the fixed current-time row, so grid row n maps to collection index
				// n - 1.
				this.lavaCollection.RemoveAt(lastSelRow - 1);
				// The decrement raises ValueChanged. For example, after removing one of 3 entries,
				// the value and the count are both 2, so that handler removes nothing and rebinds,
				// and the call below rebinds once more.
				this.numericUpDown.Value--;

				DataBinding();
			}
		}	

		private void sheet_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			this.lastSelRow = e.Row;
		}

		private void sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
		{	
			// Skip header clicks and the fixed current-time row.
			if(e.Row == -1 || e.Column == -1 || e.Row == 0)
				return;

			this.lastSelRow = e.Row;
			double cellValue = Convert.ToDouble(this.sheet.ActiveSheet.Cells[e.Row, e.Column].Value);			

			switch ( e.Column )
			{
				// 컬럼이 지속시간 일 경우
				case 1:
					this.lavaCollection[e.Row - 1].ContinuanceTime = cellValue;
					// Rebinding rebuilds the table from the collection. A height edit does not
					// rebind.
					DataBinding();

					break;
				// 컬럼이 높이 일 경우
				case 2:
					this.lavaCollection[e.Row - 1].Height = cellValue;
					break;

				default :
					break;
			}
		}

		private void numericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			// Spinner changes made before data arrives, including the initial designer value, are
			// ignored.
			if(this.lavaCollection == null)
				return;

			// 추가			
			if(this.numericUpDown.Value > this.lavaCollection.Count)
			{
				// For example, a value of 5 with 3 entries adds two empty Lava(0, 0) entries.
				int addCount = (int)(this.numericUpDown.Value - this.lavaCollection.Count);

				for(int i = 0; i < addCount; i++)
				{
					this.lavaCollection.Add(new Lava(0, 0));
				}
			}				
			// 제거
			else
			{
				// When the spinner drops by exactly one, the last entry is removed.
				if((this.numericUpDown.Value + 1)  == this.lavaCollection.Count)
				{
					this.lavaCollection.RemoveAt(this.lavaCollection.Count - 1);
				}
				else
				{
					// Stops the trim when the spinner reads 0, so the loop below never runs with a
					// negative start.
					if(numericUpDown.Value == 0 || (numericUpDown.Value - 1) < 0) return;
					// This trims down to the spinner value. With 5 entries and a value of 2, it
					// removes the last entry three times, leaving 2.
					int removeCount = this.lavaCollection.Count - 1;
					int downValue = (int)this.numericUpDown.Value - 1;
					for(int i = downValue; i < removeCount; i++)
					{
						this.lavaCollection.RemoveAt(this.lavaCollection.Count - 1);
					}
				}
			}
	
			// Rebinds the grid to the changed collection and resyncs the spinner to its count.
			DataBinding();
		}			
		#endregion
	}
}
