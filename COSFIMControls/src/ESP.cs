/*
 * Edits a list of ESP entries, each a date and a weight, in a three-column sheet whose row count
 * follows a spinner limited to 1 through 720. Assigning the indexer binds the list from a
 * BaseOptionData object and calls DataBinding, which refills every cell from the list. The spinner
 * appends or trims rows. The remove button deletes the row last clicked or edited. Cell edits
 * write dates and weights straight back into the list. lastSelRow is shared by the click, edit and
 * remove handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace COSFIM.Controls
{
	/// <summary>
	/// ESP 에 대한 요약 설명입니다.
	/// </summary>
	public class ESP : DRARODOR.Controls.BaseControl
	{
		private System.ComponentModel.IContainer components;

		private FarPoint.Win.Spread.SheetView sheet_Sheet1;
		/// <summary>
		/// Holds sheet_Sheet1 as its only sheet, so sheet.ActiveSheet below is that sheet.
		/// </summary>
		private DRARODOR.Component.Sheet sheet;
        private System.Windows.Forms.Button button_Remove;
		private NumericUpDownEx numericUpDown;

		#region Dispose
		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region 구성 요소 디자이너에서 생성한 코드
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType1 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ESP));
			FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
			FarPoint.Win.Spread.TipAppearance textTipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.button_Remove = new System.Windows.Forms.Button();
			this.sheet = new DRARODOR.Component.Sheet();
			this.numericUpDown = new NumericUpDownEx();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// sheet_Sheet1
			// 
			this.sheet_Sheet1.Reset();
			this.sheet_Sheet1.SheetName = "Sheet1";
			// 
			// Formulas and custom names must be loaded with R1C1 reference style
			//
			this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.sheet_Sheet1.ColumnCount = 3;
			this.sheet_Sheet1.RowCount = 0;
			this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "시나리오";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "적용 현재 일시";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "가중치";
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			numberCellType1.DecimalPlaces = 0;
			this.sheet_Sheet1.Columns.Get(0).CellType = numberCellType1;
			this.sheet_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(0).Label = "시나리오";
			this.sheet_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(0).Width = 90F;
			dateTimeCellType1.Calendar = ((System.Globalization.Calendar)(resources.GetObject("dateTimeCellType1.Calendar")));
			dateTimeCellType1.DateDefault = new System.DateTime(2009, 10, 27, 16, 27, 3, 0);
			dateTimeCellType1.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.CustomFormat;
			dateTimeCellType1.SpinButton = true;
			dateTimeCellType1.TimeDefault = new System.DateTime(2009, 10, 27, 16, 27, 3, 0);
			dateTimeCellType1.UserDefinedFormat = "yyyy-MM-dd HH:mm";
			this.sheet_Sheet1.Columns.Get(1).CellType = dateTimeCellType1;
			this.sheet_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(1).Label = "적용 현재 일시";
			this.sheet_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(1).Width = 148F;
			numberCellType2.DecimalPlaces = 3;
			this.sheet_Sheet1.Columns.Get(2).CellType = numberCellType2;
			this.sheet_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(2).Label = "가중치";
			this.sheet_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(2).Width = 63F;
			this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
			this.sheet_Sheet1.DefaultStyle.Locked = false;
			this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.sheet_Sheet1.LockBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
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
			// button_Remove
			// 
			this.button_Remove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Remove.Location = new System.Drawing.Point(296, 9);
			this.button_Remove.Name = "button_Remove";
			this.button_Remove.Size = new System.Drawing.Size(75, 23);
			this.button_Remove.TabIndex = 49;
			this.button_Remove.Text = "제거";
			this.button_Remove.UseVisualStyleBackColor = true;
			this.button_Remove.Click += new System.EventHandler(this.button_Remove_Click);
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
			this.sheet.Location = new System.Drawing.Point(14, 38);
			this.sheet.Name = "sheet";
			this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
			this.sheet.ShowShape = true;
			this.sheet.Size = new System.Drawing.Size(357, 190);
			this.sheet.TabIndex = 47;
			textTipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			textTipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			textTipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.sheet.TextTipAppearance = textTipAppearance1;
			this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.sheet.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sheet_CellClick);
			// 
			// numericUpDown
			// 
			this.numericUpDown.Location = new System.Drawing.Point(15, 12);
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
			this.numericUpDown.TabIndex = 48;
			this.numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// ESP
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.button_Remove);
			this.Controls.Add(this.sheet);
			this.Controls.Add(this.numericUpDown);
			this.Name = "ESP";
			this.Size = new System.Drawing.Size(387, 241);
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public ESP()
		{
			InitializeComponent();						
		}
	
		#region event
		/// <summary>
		/// Keeps the list length equal to the spinner value. Growing from 3 to 5 rows appends two
		/// rows with weight 1, dated 3 and then 4 years before CurrentDate.Date.
		/// </summary>
		private void numericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if( espList == null )
				return;

			// 값이 크다 - Add
			// 값이 작다 - Remove
			//
			if( (decimal)this.numericUpDown.Value > espList.Count )
			{
				int count =  (int )this.numericUpDown.Value - espList.Count;
				for( int i = 0; i < count; i ++ )
					espList.Add( new COSFIM.Data.ESP( new DRARODOR.Data.SimpleDateTime( espList.CurrentDate.Date.AddYears( -espList.Count ) ), 1 ) );  
			}
			else if( (this.numericUpDown.Value + 1) == espList.Count )
			{
				// Shrinking by exactly one drops only the last row; going from 4 to 3 removes
				// index 3.
				espList.RemoveAt( espList.Count - 1 );
			}
			else
			{
				// Shrinking by more removes rows at index value until value rows remain. Going
				// from 5 to 2 removes the last three rows. An equal value removes nothing.
				int eCount = espList.Count - 1;
				for( int i = (int)this.numericUpDown.Value - 1 ; i < eCount; i ++ )
					espList.RemoveAt( (int)this.numericUpDown.Value );
			}
						
			DataBinding();
		}
		
		/// <summary>
		/// Row 0 is never removable, and -1 means no row has been clicked or edited.
		/// </summary>
		private void button_Remove_Click(object sender, System.EventArgs e)
		{
			if( lastSelRow >= espList.Count )
			{
				DRARODOR.Util.InfoMessage( "더이상 제거할 Row 가 존재하지 않습니다." );
				return;
			}

			if( lastSelRow == -1 || lastSelRow == 0 )
				return;
			
			espList.RemoveAt( lastSelRow );
			// RemoveAt has already matched Count to the lowered value, so the ValueChanged this
			// raises removes nothing more.
			this.numericUpDown.Value --;
			DataBinding();
		}

		private void sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
		{
			if( espList == null )
				return;
			
			if( e.Row == -1 || e.Column == -1 )
				return;

			// Edits as well as clicks choose the row the remove button will delete.
			lastSelRow = e.Row;

			switch( e.Column )
			{
				// Column 0 only shows the row index and is never written back.
				case 1 :
					// The date column's cell value is converted and wrapped in a SimpleDateTime
					// before it replaces the row's Current.
					DateTime date = Convert.ToDateTime( sheet.ActiveSheet.Cells[e.Row, e.Column].Value );
					espList[e.Row].Current = new DRARODOR.Data.SimpleDateTime( date );
					break;
				case 2 :
					espList[e.Row].Rate = Convert.ToDouble( sheet.ActiveSheet.Cells[e.Row, e.Column].Value );
					break;
			}
		}
		private void sheet_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			lastSelRow = e.Row;
		}
		
		#endregion

		#region DataBinding
		/// <summary>
		/// Stays null until the indexer is assigned, and the spinner and cell-change handlers
		/// return early while it is null.
		/// </summary>
		private COSFIM.Data.ESPList espList;

		private void DataBinding()
		{
			try
			{
				// Detached while the cells are refilled, so refreshing them does not write back
				// into espList. The finally block attaches it once again.
				sheet_Sheet1.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler( this.sheet_CellChanged );

				sheet_Sheet1.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler( this.sheet_CellChanged );
				
				sheet.ActiveSheet.RowCount = espList.Count;
			
				for( int i = 0; i < espList.Count; i ++ )
				{
					// Column 0 is rewritten with the position on each refill, so after row 2 of 5
					// is removed, the rows that were 3 and 4 show as 2 and 3.
					sheet.ActiveSheet.Cells[i, 0].Value = i;
					sheet.ActiveSheet.Cells[i, 1].Value = espList[i].Current.Date;
					sheet.ActiveSheet.Cells[i, 2].Value = espList[i].Rate;					
				}

				// Puts the list length back into the spinner so both agree after a bind.
				this.numericUpDown.Text = espList.Count.ToString();
			}
			catch( Exception )
			{
			}
			finally
			{
				sheet_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler( this.sheet_CellChanged );
			}
		}
		#endregion
		
		#region data
		COSFIM.Data.BaseOptionData data;

		public override DRARODOR.Data.IDataObject this[int index]
		{
			get{ return base[index]; }
			set
			{
				base[index] = value;
				data = value as COSFIM.Data.BaseOptionData;

				// Reads espList[0] next, so the bound list must hold at least one row.
				espList = data.ESPList;

				// A first row without a date starts at CurrentTime.Date plus TimeUnit minutes.
				if( espList[0].Current == null )
				{
					// With a TimeUnit of 60, the first row gets 01:00 on the day of CurrentTime.
					espList[0].Current = new DRARODOR.Data.SimpleDateTime( data.CurrentTime.Date.AddMinutes( data.TimeUnit ) );
				}												
					
				DataBinding();
			}
		}

		/// <summary>
		/// Starts at 0, which the remove handler refuses, so nothing is removed until a later row
		/// is clicked or edited.
		/// </summary>
		private int lastSelRow;
		#endregion
	}
}
