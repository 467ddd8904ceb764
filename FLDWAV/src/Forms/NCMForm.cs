/*
 * Edits roughness coefficients for one bound River: the river is split into reaches by their start
 * section numbers, and each reach has a row of level or discharge values paired with coefficients,
 * drawn as one line series. Setting the indexer takes the river's NCMSet into ncmSet, which every
 * handler reads and writes, and then runs DataBinding to fill the controls. After that, edits flow
 * back in three ways. Coefficient cells write into the selected reach and redraw the chart.
 * Dragged chart points are copied into those cells and reach the model through the same cell
 * handler. Section-grid edits update Numbers and the range text. Handlers are detached around bulk
 * updates and reattached in finally blocks, so controls filled in code do not feed back into each
 * other.
 */
using System;
using System.ComponentModel;
using System.Text;

using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Styles;

using DRARODOR;
using DRARODOR.Controls.Default;
using DRARODOR.Forms;
using COSFIM.Controls;
using COSFIM.Shared;
using COSFIM.Data;
using DRARODOR.Component;
using DRARODOR.Data;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using FLDWAV.Data;
using Exception = System.Exception;
using River = FLDWAV.Data.River;

namespace FLDWAV.Forms
{
	/// <summary>
	/// NCMForm에 대한 요약 설명입니다.
	/// </summary>
	internal class NCMForm : BaseForm
	{
		#region Fields
		private IContainer components;
		/// <summary>
		/// Assigned only in the indexer setter and null until then, so any handler that runs
		/// earlier fails on it. Handlers with a try block log that failure.
		/// </summary>
		private INCMSet ncmSet;
		/// <summary>
		/// True only while chart_SeriesValueChanged runs; sheet_NCM_CellChanged reads it.
		/// </summary>
		private bool isBinding;
		private System.Windows.Forms.GroupBox GroupBox3;
		private DRARODOR.Controls.Default.DefaultLabel Label5;
		private System.Windows.Forms.ComboBox comboBox_Range;
		private DRARODOR.Component.Chart chart;
		private Steema.TeeChart.Styles.Line Line1;
		private DRARODOR.Component.Sheet sheet_NCM;
		private FarPoint.Win.Spread.SheetView sheet_NCM_Sheet1;
		private DRARODOR.Controls.Default.DefaultNumberBox numberBox_TotalSectionCount;
		private DRARODOR.Controls.Default.DefaultLabel Label4;
		private DRARODOR.Controls.Default.DefaultLabel Label2;
		private COSFIM.Controls.NumericUpDownEx numericUpDown_Set;
		private FarPoint.Win.Spread.SheetView sheet_Section_Sheet1;
		private DRARODOR.Component.Sheet sheet_Section;
		private DRARODOR.Controls.Default.DefaultRadioButton radioButton_Level;
		private System.Windows.Forms.GroupBox GroupBox1;
		private DRARODOR.Controls.Default.DefaultLabel Label1;
		private DRARODOR.Controls.Default.DefaultLabel Label3;
		private DRARODOR.Controls.Default.DefaultRadioButton radioButton_Flux;
		private COSFIM.Controls.NumericUpDownEx numericUpDown_SectionCount;
		private System.Windows.Forms.GroupBox GroupBox2;
		private DRARODOR.Controls.Default.DefaultButton button_ShowFileForm;
		#endregion

		#region 기본 정보
		/// <summary>
		/// Raised from the file button with this form as sender and the click's EventArgs passed
		/// through unchanged.
		/// </summary>
		public event EventHandler ShowFileForm;
		#endregion

		#region Init
		/// <summary>
		/// 생성만했지 아직 초기화되지 않은 상태 입니다.
		/// </summary>
		public NCMForm()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

			#region sheet_NCM_Sheet1 초기화 / 조도계수 값
			((FpSpread) sheet_NCM).ActiveSheet.ColumnCount = 1;
			((FpSpread) sheet_NCM).ActiveSheet.RowCount = 2;

			((FpSpread) sheet_NCM).ActiveSheet.ColumnHeader.AutoText = HeaderAutoText.Blank;
			((FpSpread) sheet_NCM).ActiveSheet.RowHeader.Cells[0, 0].Text = "수위(El.m)";
			((FpSpread) sheet_NCM).ActiveSheet.RowHeader.Cells[1, 0].Text = "조도계수(n)";

			((FpSpread) sheet_NCM).ActiveSheet.RowHeader.Columns.Get(0).Width = 100;

			((FpSpread) sheet_NCM).ActiveSheet.Rows[0].CellType = Sheet.NumberCellType(3);
			((FpSpread) sheet_NCM).ActiveSheet.Rows[1].CellType = Sheet.NumberCellType(4);
			#endregion

			#region sheet_Section_Sheet1 초기화
			((FpSpread) sheet_Section).ActiveSheet.ColumnCount = 2;
			((FpSpread) sheet_Section).ActiveSheet.RowCount = 1;

			// 제일 첫번째 셀에 대해서는 **단면부터** 인 관계로 고정
			((FpSpread) sheet_Section).ActiveSheet.Cells[0, 0].Locked = true;
			((FpSpread) sheet_Section).ActiveSheet.Cells[0, 0].Text = "1";

			((FpSpread) sheet_Section).ActiveSheet.ColumnHeader.Cells[0, 0].Text = "시작 단면";
			((FpSpread) sheet_Section).ActiveSheet.ColumnHeader.Cells[0, 1].Text = "적용 구간";
			((FpSpread) sheet_Section).ActiveSheet.Columns[0].Width = 65;
			((FpSpread) sheet_Section).ActiveSheet.Columns[1].Width = 65;
			((FpSpread) sheet_Section).ActiveSheet.Columns[1].Locked = true;
			#endregion

			#region chart 초기화
			// Axis start and end are given in percent of the chart area, leaving a 2% margin at
			// each end.
			chart.Axes.Bottom.StartPosition = 2;
			chart.Axes.Bottom.EndPosition = 98;
			chart.Axes.Left.StartPosition = 2;
			chart.Axes.Left.EndPosition = 98;

			// Starting ranges for a blank chart: coefficients 0 to 0.06 and the horizontal axis 0
			// to 30000. ChartArrange recomputes them once data is drawn.
			chart.Axes.Left.Automatic = false;
			chart.Axes.Left.Minimum = 0.0;
			chart.Axes.Left.Maximum = 0.06;
			chart.Axes.Left.Increment = 0.01;
			chart.Axes.Left.Labels.ValueFormat = "0.000";

			chart.Axes.Bottom.Automatic = false;
			this.chart.Axes.Bottom.Minimum = 0.0;
			this.chart.Axes.Bottom.Maximum = 30000.0;
			this.chart.Axes.Bottom.Increment = 5000.0;
			this.chart.Axes.Bottom.Labels.ValueFormat = "0";
			#endregion
		}
		#endregion

		#region Event
		private void button_ShowFileFor_Click(object sender, EventArgs e)
		{
			// Raised only when a subscriber is attached. The file handling itself happens outside
			// this form.
			if( this.ShowFileForm != null ) ShowFileForm( this, e );
		}

		/// <summary>
		/// Shared by both radio buttons. The Type setter it calls sets Checked on the button that
		/// is already checked, so the selected type and the checked button stay paired.
		/// </summary>
		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// If sender is not a RadioButton, the cast gives null and reading Checked throws
				// into the catch below.
				RadioButton radioButton = sender as RadioButton;
				// Unchecking the other button also raises this event, so only the newly checked
				// button is handled.
				if( radioButton.Checked ) 
				{
					// The cases compare against the designer control names, so renaming a control
					// breaks this switch.
					switch( radioButton.Name )
					{
						case "radioButton_Flux" :
							Type = NCMType.Flux;
							break;
						case "radioButton_Level" :
							Type = NCMType.WaterLevel;
							break;
					}
				}
			}
			catch( Exception ex )
			{
				TraceWriter( ex );
			}
		}

		/// <summary>
		/// The set count is the number of value and coefficient pairs per reach, and it becomes the
		/// column count of sheet_NCM.
		/// </summary>
		private void numericUpDown_Set_ValueChanged(object sender, EventArgs e)
		{
			// Detached while the sheet and chart are rebuilt, so the new points are not copied
			// back into the sheet as if the user had dragged them. The finally block reattaches it
			// even when an exception is logged.
			chart.SeriesValueChanged -= new ChartSeriesValueHandler( chart_SeriesValueChanged );
			try
			{

				// The set count goes into the model before the sheet is resized, so both agree on
				// how many columns SheetUpDate reads.
				ncmSet.NCMCount = (int) numericUpDown_Set.Value;
				((FpSpread) sheet_NCM).ActiveSheet.ColumnCount = ncmSet.NCMCount;

				// When comboBox_Range has no selection, SelectedIndex is -1 and indexing Ncms
				// throws, which the catch logs.
				SheetUpDate( comboBox_Range.SelectedIndex );

				ChartReDraw();
				ChartArrange();
			}
			catch( Exception ex )
			{
				TraceWriter( ex );
			}
			finally
			{
				chart.SeriesValueChanged += new ChartSeriesValueHandler( chart_SeriesValueChanged );
			}
		}

		/// <summary>
		/// Resizes the section grid and ncmSet.Count to the new value, then refills each row's
		/// start dropdown and range text from Numbers. It also runs from DataBinding when the
		/// loaded count differs from the current value.
		/// </summary>
		private void numericUpDown_SectionCount_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				((FpSpread) sheet_Section).ActiveSheet.CellChanged -= new SheetViewEventHandler( sheet_Section_CellChanged );

				((FpSpread) sheet_Section).ActiveSheet.RowCount = (int) numericUpDown_SectionCount.Value;
				// Ncms.Length is read again after this assignment, and the loop below allows it to
				// differ from the row count.
				ncmSet.Count =  ((FpSpread) sheet_Section).ActiveSheet.RowCount;

				// Runs to the larger of the new row count and the stored reach count, so rows past
				// the old data still get a dropdown and stored reaches past the new row count are
				// still visited.
				for(int i = 0; i < ((FpSpread) sheet_Section).ActiveSheet.RowCount || i < ncmSet.Ncms.Length; i++) 
				{
					// Row 0 keeps the locked start set in the constructor. For example, with 5
					// rows and Ncms.Length 3, rows 0 and 1 get ranges, rows 2 to 4 stay blank, and
					// rows 3 and 4 get dropdowns starting at Numbers[2] + 1.
					if( i != 0 ) 
					{
						// Each row's start choices begin one past the previous row's start, which
						// keeps starts increasing down the grid.
						if( i < ncmSet.Ncms.Length )
						{
							((FpSpread) sheet_Section).ActiveSheet.Cells[i, 0].CellType = CreateComboBoxCellType( ncmSet.Numbers[i - 1] + 1, (int) numberBox_TotalSectionCount.Value );														
							((FpSpread) sheet_Section).ActiveSheet.Cells[i, 0].Text = ncmSet.Numbers[i].ToString();
						}
						else
						{
							((FpSpread) sheet_Section).ActiveSheet.Cells[i, 0].CellType = CreateComboBoxCellType( ncmSet.Numbers[ncmSet.Ncms.Length - 1] + 1, (int) numberBox_TotalSectionCount.Value );														
						}						
					}

					// The last row's range runs to the total section count instead of the next
					// row's start.
					if(i == ((FpSpread) sheet_Section).ActiveSheet.RowCount - 1) 
					{
						if( i < ncmSet.Ncms.Length )
						{
							((FpSpread) sheet_Section).ActiveSheet.Cells[i, 1].Text = String.Format( "{0} ~ {1}" ,
								ncmSet.Numbers[i].ToString(), 
								numberBox_TotalSectionCount.Value.ToString() );
						}
						else
						{
							((FpSpread) sheet_Section).ActiveSheet.Cells[i, 1].Text = String.Empty;
						}
					}
					else
					{
						// A middle row covers its own start up to one before the next start. For
						// example, starts 1 and 5 give "1 ~ 4".
						if( i < ncmSet.Ncms.Length - 1 )
						{
							((FpSpread) sheet_Section).ActiveSheet.Cells[i, 1].Text = String.Format( "{0} ~ {1}" ,
								ncmSet.Numbers[i].ToString(), 
								(ncmSet.Numbers[i + 1] - 1).ToString());
						}
						else
						{
							((FpSpread) sheet_Section).ActiveSheet.Cells[i, 1].Text = String.Empty;
						}
					}
				}				
				
				// Rebuilds the reach dropdown to match the new count and selects the first reach.
				InitComboBox();
			}
			catch( Exception ex )
			{
				TraceWriter( ex );
			}
			finally
			{
				((FpSpread) sheet_Section).ActiveSheet.CellChanged += new SheetViewEventHandler( sheet_Section_CellChanged );
			}
		}

		/// <summary>
		/// Loads the newly selected reach's values into sheet_NCM and redraws the chart from that
		/// sheet.
		/// </summary>
		private void comboBox_Range_SelectedIndexChanged(object sender, EventArgs e)
		{
			((FpSpread) sheet_NCM).ActiveSheet.CellChanged -= new SheetViewEventHandler( sheet_NCM_CellChanged );
			// Both handlers are detached, so the grid refill and the redraw do not fire each
			// other.
			chart.SeriesValueChanged -= new ChartSeriesValueHandler( chart_SeriesValueChanged );

			try
			{
				int index = comboBox_Range.SelectedIndex;
				SheetUpDate( index );

				ChartReDraw();
				ChartArrange();
			}
			catch( Exception ex )
			{
				TraceWriter( ex );
			}
			finally
			{
				((FpSpread) sheet_NCM).ActiveSheet.CellChanged += new SheetViewEventHandler( sheet_NCM_CellChanged );
				chart.SeriesValueChanged += new ChartSeriesValueHandler( chart_SeriesValueChanged );
			}
		}
		#endregion
		
		#region chart Event
		/// <summary>
		/// Copies every point of the dragged series back into the sheet, with X in row 0 and Y in
		/// row 1 of the same column. ChartReDraw adds one point per column, so point i maps to
		/// column i. Each write raises sheet_NCM_CellChanged, and that handler is what stores the
		/// dragged values in ncmSet.
		/// </summary>
		private void chart_SeriesValueChanged(object sender, ChartSeriesValueEventArgs e)
		{
			// Set while chart points are copied into the sheet. Each copy raises
			// sheet_NCM_CellChanged, and the flag stops that handler from clearing and redrawing
			// the series during the drag.
			this.isBinding = true;
			try 
			{
				for(int i = 0; i < chart[e.SeriesIndex].Count; i++) 
				{
					((FpSpread) sheet_NCM).ActiveSheet.Cells[0, i].Value = chart[e.SeriesIndex].XValues[ i ];
					((FpSpread) sheet_NCM).ActiveSheet.Cells[1, i].Value = chart[e.SeriesIndex].YValues[ i ];
				}
			}
			catch( Exception ex )
			{
				this.TraceWriter( ex );
			}
			finally 
			{
				this.isBinding = false;
			}
		}

		/// <summary>
		/// Builds the point tooltip from the mouse position converted to axis values. The bottom
		/// axis uses its own label format and the coefficient always shows three decimals.
		/// </summary>
		private void chart_CreatedString(object sender, CreateStringEventArgs e)
		{
			StringBuilder stringBuilder = new StringBuilder();
			string format = this.chart.Axes.Bottom.Labels.ValueFormat;
			stringBuilder.Append(chart.Axes.Bottom.Title.Caption);
			stringBuilder.Append(": ");
			// CalcPosPoint turns the mouse pixel into an axis value. With the default bottom
			// format "0", the level or discharge is shown as a whole number.
			stringBuilder.AppendLine(chart.Axes.Bottom.CalcPosPoint(e.Point.X).ToString( format ));
			stringBuilder.Append(chart.Axes.Left.Title.Caption);
			stringBuilder.Append(": ");
			stringBuilder.Append(chart.Axes.Left.CalcPosPoint(e.Point.Y).ToString("0.000"));

			e.Text = stringBuilder.ToString();
		}
		#endregion


		#region sheet_Section Event
		/// <summary>
		/// Keeps Numbers and the range column in step when a start section is picked. The row's own
		/// range and the previous row's range both depend on the new start.
		/// </summary>
		private void sheet_Section_CellChanged(object sender, SheetViewEventArgs e)
		{
			// A row or column of -1 means a header, not a data cell.
			if( e.Row == -1 || e.Column == -1 ) return;

			try 
			{
				((FpSpread) sheet_Section).ActiveSheet.CellChanged -= new SheetViewEventHandler( sheet_Section_CellChanged );
			
				// Column 1 and cell [0,0] are locked, so edits normally come from rows 1 and
				// later, which the previous-row update below needs. For example, a previous start
				// of 1 and a new value of 6 makes the previous row read "1 ~ 5".
				int value = Convert.ToInt32( ((FpSpread) sheet_Section).ActiveSheet.Cells[e.Row,0].Value );
				// The row index is used directly as the index into Numbers.
				this.ncmSet.Numbers[e.Row] = value; 
			
				// The next row's choices are rebuilt to start from the value just entered.
				if(e.Row < ((FpSpread) sheet_Section).ActiveSheet.RowCount - 1) 
				{
					((FpSpread) sheet_Section).ActiveSheet.Cells[e.Row + 1, 0].CellType = this.CreateComboBoxCellType( 
						Convert.ToInt32( ((FpSpread) sheet_Section).ActiveSheet.Cells[e.Row,0].Value), 
						(int) numberBox_TotalSectionCount.Value );
				}
			
				((FpSpread) sheet_Section).ActiveSheet.Cells[e.Row - 1, 1].Text = String.Format( "{0} ~ {1}" , 
					((FpSpread) sheet_Section).ActiveSheet.Cells[e.Row - 1,0].Value, 
					(Convert.ToInt32( ((FpSpread) sheet_Section).ActiveSheet.Cells[e.Row,0].Value ) - 1).ToString() );
			
				// The last row always ends at the total section count. Other rows are only updated
				// once the next start has text.
				if(e.Row == ((FpSpread) sheet_Section).ActiveSheet.RowCount - 1) 
				{
					((FpSpread) sheet_Section).ActiveSheet.Cells[e.Row, 1].Text = String.Format( "{0} ~ {1}" , 
						((FpSpread) sheet_Section).ActiveSheet.Cells[e.Row,0].Value, 
						numberBox_TotalSectionCount.Value.ToString() );
				}
				else if( !String.IsNullOrEmpty( ((FpSpread) sheet_Section).ActiveSheet.Cells[e.Row + 1,0].Text ) ) 
				{
					((FpSpread) sheet_Section).ActiveSheet.Cells[e.Row, 1].Text = String.Format( "{0} ~ {1}" , 
						((FpSpread) sheet_Section).ActiveSheet.Cells[e.Row,0].Value, 
						(Convert.ToInt32( ((FpSpread) sheet_Section).ActiveSheet.Cells[e.Row + 1, 0].Value ) - 1).ToString() );
				}
			}
			catch( Exception ex )
			{
				this.TraceWriter( ex );
			}
			finally 
			{
				((FpSpread) sheet_Section).ActiveSheet.CellChanged += new SheetViewEventHandler( sheet_Section_CellChanged );
			}
		}
		#endregion

		#region sheet_NCM_Sheet1 Event
		/// <summary>
		/// Stores the edited cell into the selected reach, then redraws unless the edit came from a
		/// chart drag.
		/// </summary>
		private void sheet_NCM_CellChanged(object sender, SheetViewEventArgs e)
		{
			if( e.Row == -1 || e.Column == -1 ) return;
			try 
			{
				double value = Convert.ToDouble( ((FpSpread) sheet_NCM).ActiveSheet.Cells[e.Row, e.Column].Value );

				// Row 0 holds the level or discharge values (YQCM) and row 1 holds the
				// coefficients (CM). Both are stored in the reach selected in comboBox_Range.
				switch( e.Row )
				{
					case 0:
						// The sheet column index is used directly as the array index, so column 2
						// writes YQCM[2].
						ncmSet.Ncms[ comboBox_Range.SelectedIndex ].YQCM[ e.Column ] = value;
						break;
					case 1:
						ncmSet.Ncms[ comboBox_Range.SelectedIndex ].CM[ e.Column ] = value;
						break;
				}
	
				// Skipped while isBinding is set, because the chart already shows these values.
				if( !this.isBinding )
				{					
					ChartReDraw();
					ChartArrange();
				}
			}
			catch( Exception ex )
			{
				this.TraceWriter( ex );
			}
		}
		#endregion

		#region Utility
		/// <summary>
		/// Lists the values from min up to max - 1 as strings. For example, min 3 and max 7 gives
		/// "3", "4", "5", "6". When min equals max the list is empty.
		/// </summary>
		private ComboBoxCellType CreateComboBoxCellType(int min, int max)
		{
			ComboBoxCellType cellType = new ComboBoxCellType();
			// If max is less than min, the array size is negative and the allocation throws.
			cellType.Items = new string[max - min];
			for(int i = min; i < max; i++)
			{
				cellType.Items[i - min] = i.ToString();
			}

			return cellType;
		}

		/// <summary>
		/// Rebuilds series 0 from every sheet column. A blank cell converts to 0 and adds a point
		/// at the origin.
		/// </summary>
		private void ChartReDraw()
		{
			// Series 0 is Line1, the only series added to the chart. Points go in column order.
			chart[0].Clear();			
			for( int i = 0; i < ((FpSpread) sheet_NCM).ActiveSheet.ColumnCount; i++)
			{
				chart[0].Add ( Convert.ToDouble( ((FpSpread) sheet_NCM).ActiveSheet.Cells[0, i].Value), 
					Convert.ToDouble( ((FpSpread) sheet_NCM).ActiveSheet.Cells[1, i].Value) );
			}
		}

		/// <summary>
		/// Run after ChartReDraw so the axis managers work on the current points. This replaces the
		/// fixed ranges set in the constructor.
		/// </summary>
		private void ChartArrange()
		{
			// The left axis carries the coefficients and the bottom axis carries the level or
			// discharge values.
			RoughnessAxisManager manager = new RoughnessAxisManager();
			manager.Calc( chart.Axes.Left );

			RoughnessFluxAxisManager manager1 = new RoughnessFluxAxisManager();
			manager1.Calc( chart.Axes.Bottom );
		}

		/// <summary>
		/// Rebuilds the reach list from ncmSet.Count. When the count is 0 the list is empty, and
		/// selecting index 0 throws.
		/// </summary>
		private void InitComboBox()
		{
			comboBox_Range.BeginUpdate();
			comboBox_Range.Items.Clear();
			

			// Items are numbered from 1, so SelectedIndex is one less than the shown reach number.
			for(int i = 0; i < ncmSet.Count; i++)
			{
				// A count of 3 gives items 1, 2 and 3.
				comboBox_Range.Items.Add( i + 1 );
			}

			// Setting this raises SelectedIndexChanged whenever the handler is attached.
			comboBox_Range.SelectedIndex = 0;

			comboBox_Range.EndUpdate();
		}

		/// <summary>
		/// Needs YQCM and CM of the given reach to have at least ColumnCount entries.
		/// </summary>
		private void SheetUpDate(int index)
		{
			// Writes Text through ToString, so the sheet's number cell types parse the values back
			// from text.
			for(int i = 0; i < ((FpSpread) sheet_NCM).ActiveSheet.ColumnCount; i++)
			{
				((FpSpread) sheet_NCM).ActiveSheet.Cells[0, i].Text = ncmSet.Ncms[index].YQCM[i].ToString();
				((FpSpread) sheet_NCM).ActiveSheet.Cells[1, i].Text = ncmSet.Ncms[index].CM[i].ToString();
			}
		}

		/// <summary>
		/// Fills every control from ncmSet in a fixed order. First the type, then the set count and
		/// columns, then the section count and rows, the reach list, the range text, the first
		/// reach's values and finally the chart. The indexer setter calls it after replacing
		/// ncmSet.
		/// </summary>
		private void DataBinding()
		{
			// These handlers are detached so that loading values into the controls does not write
			// back into ncmSet. The SectionCount handler stays attached and runs when its value is
			// set below.
			comboBox_Range.SelectedIndexChanged -= new EventHandler( comboBox_Range_SelectedIndexChanged );
			((FpSpread) sheet_Section).ActiveSheet.CellChanged -= new SheetViewEventHandler( sheet_Section_CellChanged );
			((FpSpread) sheet_NCM).ActiveSheet.CellChanged -= new SheetViewEventHandler( sheet_NCM_CellChanged );
			numericUpDown_Set.ValueChanged -= new EventHandler( numericUpDown_Set_ValueChanged );

			try 
			{
				// Assigning the property to itself runs the setter, which syncs the radio buttons,
				// the chart title and the row header with the loaded type.
				this.Type = this.Type;
 
				// With the None type the set count and column count keep their previous values.
				if( this.Type != NCMType.None ) 
				{
					// The Set handler is detached at this point, so the loaded count is not
					// written back into the model.
					numericUpDown_Set.Value = ncmSet.NCMCount;
					((FpSpread) sheet_NCM).ActiveSheet.ColumnCount = Convert.ToInt32( numericUpDown_Set.Value );
				}


				// Assumes the bound object at index 0 is a River. The total section count comes
				// from it.
				River river = this[0] as River;
				// This total is the upper bound for every start dropdown. CreateComboBoxCellType
				// leaves max out, so a total of 20 offers starts only up to 19.
				numberBox_TotalSectionCount.Value = river.SectionSet.Count;
				// ValueChanged is raised only when the value differs. The rows and ranges are
				// rebuilt below either way.
				numericUpDown_SectionCount.Value = ncmSet.Count;

				
				((FpSpread) sheet_Section).ActiveSheet.RowCount = ncmSet.Count;

				// 조도계수 설정
				this.InitComboBox();
			
				// The first row keeps the locked start "1" set in the constructor, so only later
				// rows get a dropdown.
				for(int i = 0; i < ((FpSpread) sheet_Section).ActiveSheet.RowCount; i++) 
				{
					if( i != 0 ) 
					{						
						((FpSpread) sheet_Section).ActiveSheet.Cells[i, 0].CellType = CreateComboBoxCellType( ncmSet.Numbers[i - 1] + 1, (int) numberBox_TotalSectionCount.Value );								
					}
					((FpSpread) sheet_Section).ActiveSheet.Cells[i, 0].Text = ncmSet.Numbers[i].ToString();
					
					// For example, Numbers 1, 5, 12 with a total of 20 give "1 ~ 4", "5 ~ 11" and
					// "12 ~ 20".
					if(i == ((FpSpread) sheet_Section).ActiveSheet.RowCount - 1) 
					{
						((FpSpread) sheet_Section).ActiveSheet.Cells[i, 1].Text = String.Format( "{0} ~ {1}" , ncmSet.Numbers[i].ToString(), numberBox_TotalSectionCount.Value.ToString() );
					}
					else
					{
						((FpSpread) sheet_Section).ActiveSheet.Cells[i, 1].Text = String.Format( "{0} ~ {1}" , ncmSet.Numbers[i].ToString(), (ncmSet.Numbers[i + 1] - 1).ToString());
					}
				}


				// Shows the first reach, which matches the index 0 that InitComboBox selects.
				SheetUpDate(0);

				// 그래프 그리기
				ChartReDraw();
				ChartArrange();
			}
			catch( Exception ex )
			{
				this.TraceWriter( ex );
			}
			finally 
			{
				((FpSpread) sheet_Section).ActiveSheet.CellChanged += new SheetViewEventHandler( sheet_Section_CellChanged );
				((FpSpread) sheet_NCM).ActiveSheet.CellChanged += new SheetViewEventHandler( sheet_NCM_CellChanged );
				// Reattached in finally, so a logged exception during binding still leaves the
				// form responding to user edits.
				comboBox_Range.SelectedIndexChanged += new EventHandler( comboBox_Range_SelectedIndexChanged );
				numericUpDown_Set.ValueChanged += new EventHandler( numericUpDown_Set_ValueChanged );
			}
		}
		#endregion

		#region 기타 속성 정보
		/// <summary>
		/// The setter also updates controls. Setting radioButton.Checked raises CheckedChanged,
		/// which assigns the same type again.
		/// </summary>
		private NCMType Type
		{
			get
			{
				// Reads straight from ncmSet, so it fails before the first binding.
				return this.ncmSet.Type;
			}
			set
			{				
				// The model is updated before the controls. Any value other than Flux or
				// WaterLevel changes only the model and leaves the controls as they were.
				this.ncmSet.Type = value;

				switch( value )
				{
					case NCMType.Flux:
						radioButton_Flux.Checked = true;

						chart.Axes.Bottom.Title.Lines = new string[] { "유량(㎥/s)" };
						((FpSpread) sheet_NCM).ActiveSheet.RowHeader.Cells[0, 0].Text = "유량(㎥/s)";
						// Both cases enable the set count and unlock row 0. They differ only in
						// the bottom axis title and the row-0 header.
						this.numericUpDown_Set.Enabled = true;
						((FpSpread) sheet_NCM).ActiveSheet.Rows[0].Locked = false;
						break;
					case NCMType.WaterLevel:
						radioButton_Level.Checked = true;

						chart.Axes.Bottom.Title.Lines = new string[] { "수위(El.m)" };
						((FpSpread) sheet_NCM).ActiveSheet.RowHeader.Cells[0, 0].Text = "수위(El.m)";
						this.numericUpDown_Set.Enabled = true;
						((FpSpread) sheet_NCM).ActiveSheet.Rows[0].Locked = false;
						break;
				}
			}
		}
		#endregion

		#region Override
		/// <summary>
		/// Binding at any index replaces ncmSet. DataBinding still reads the section total from the
		/// object at index 0.
		/// </summary>
		public override DRARODOR.Data.IDataObject this[int index] 
		{			
			get { return base[index]; }
			set 
			{
				base[ index ] = value;

				// ncmSet must be replaced before DataBinding, because every handler reads it.
				ncmSet = (value as River).NCMSet;
				// A value that is not a River makes the cast null, and reading NCMSet throws.
				// Nothing in this setter catches that.
				DataBinding();
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit dispose, then defers to the base
			// form.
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

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NCMForm));
			FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.TipAppearance tipAppearance2 = new FarPoint.Win.Spread.TipAppearance();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.Label5 = new DRARODOR.Controls.Default.DefaultLabel();
			this.comboBox_Range = new System.Windows.Forms.ComboBox();
			this.chart = new DRARODOR.Component.Chart();
			this.Line1 = new Steema.TeeChart.Styles.Line();
			this.sheet_NCM = new DRARODOR.Component.Sheet();
			this.sheet_NCM_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.numberBox_TotalSectionCount = new DRARODOR.Controls.Default.DefaultNumberBox();
			this.Label4 = new DRARODOR.Controls.Default.DefaultLabel();
			this.Label2 = new DRARODOR.Controls.Default.DefaultLabel();
			this.numericUpDown_Set = new COSFIM.Controls.NumericUpDownEx();
			this.sheet_Section_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.radioButton_Level = new DRARODOR.Controls.Default.DefaultRadioButton();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.Label1 = new DRARODOR.Controls.Default.DefaultLabel();
			this.Label3 = new DRARODOR.Controls.Default.DefaultLabel();
			this.radioButton_Flux = new DRARODOR.Controls.Default.DefaultRadioButton();
			this.numericUpDown_SectionCount = new COSFIM.Controls.NumericUpDownEx();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.sheet_Section = new DRARODOR.Component.Sheet();
			this.button_ShowFileForm = new DRARODOR.Controls.Default.DefaultButton();
			this.GroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sheet_NCM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_NCM_Sheet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Set)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Section_Sheet1)).BeginInit();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SectionCount)).BeginInit();
			this.GroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Section)).BeginInit();
			this.SuspendLayout();
			// 
			// GroupBox3
			// 
			this.GroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.GroupBox3.Controls.Add(this.Label5);
			this.GroupBox3.Controls.Add(this.comboBox_Range);
			this.GroupBox3.Controls.Add(this.chart);
			this.GroupBox3.Controls.Add(this.sheet_NCM);
			this.GroupBox3.ForeColor = System.Drawing.Color.Sienna;
			this.GroupBox3.Location = new System.Drawing.Point(222, 5);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(576, 433);
			this.GroupBox3.TabIndex = 10;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "조도 계수 입력";
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.ForeColor = System.Drawing.Color.Sienna;
			this.Label5.Location = new System.Drawing.Point(9, 23);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(69, 12);
			this.Label5.TabIndex = 3;
			this.Label5.Text = "적용 구간 : ";
			// 
			// comboBox_Range
			// 
			this.comboBox_Range.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Range.Location = new System.Drawing.Point(88, 20);
			this.comboBox_Range.Name = "comboBox_Range";
			this.comboBox_Range.Size = new System.Drawing.Size(121, 20);
			this.comboBox_Range.TabIndex = 2;
			this.comboBox_Range.SelectedIndexChanged += new System.EventHandler(this.comboBox_Range_SelectedIndexChanged);
			// 
			// chart
			// 
			this.chart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.chart.Aspect.View3D = false;
			this.chart.Axes.Bottom.AxisPen.Visible = false;
			this.chart.Axes.Bottom.AxisPen.Width = 0;
			this.chart.Axes.Bottom.MinorTicks.Visible = false;
			this.chart.Axes.Bottom.Ticks.Visible = false;
			this.chart.Axes.Bottom.Title.Caption = "수위(El.m)";
			this.chart.Axes.Bottom.Title.Lines = new string[] {
			        "수위(El.m)"};
			this.chart.Axes.Left.AxisPen.Width = 0;
			this.chart.Axes.Left.MinorTicks.Visible = false;
			this.chart.Axes.Left.Ticks.Visible = false;
			this.chart.Axes.Left.Title.Caption = "조도계수(n)";
			this.chart.Axes.Left.Title.Lines = new string[] {
			        "조도계수(n)"};
			this.chart.Axes.Left.Title.Visible = false;
			this.chart.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.chart.ChartLineFormat = "0.0";
			this.chart.Header.Lines = new string[] {
			        "TeeChart"};
			this.chart.Header.Visible = false;
			this.chart.IsSeriesValueChange = true;
			this.chart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
			this.chart.Legend.CheckBoxes = true;
			this.chart.Legend.FontSeriesColor = true;
			this.chart.Legend.Shadow.Visible = false;
			this.chart.Legend.Symbol.Visible = false;
			this.chart.Legend.Transparent = true;
			this.chart.Legend.Visible = false;
			this.chart.Location = new System.Drawing.Point(8, 44);
			this.chart.Name = "chart";
			this.chart.Panel.Brush.Color = System.Drawing.Color.White;
			this.chart.Series.Add(this.Line1);
			this.chart.Size = new System.Drawing.Size(560, 292);
			this.chart.TabIndex = 1;
			this.chart.UseXValueDateTime = false;
			this.chart.CreatedString += new DRARODOR.Component.ChartCreatedStringHandler(this.chart_CreatedString);
			this.chart.SeriesValueChanged += new DRARODOR.Component.ChartSeriesValueHandler(this.chart_SeriesValueChanged);
			// 
			// Line1
			// 
			this.Line1.Brush.Color = System.Drawing.Color.Red;
			this.Line1.Brush.Gradient.Transparency = ((System.Byte)(100));
			this.Line1.Pointer.HorizSize = 2;
			this.Line1.Pointer.VertSize = 2;
			this.Line1.Pointer.Visible = true;
			this.Line1.Title = "Line1";
			// 
			// sheet_NCM
			// 
			this.sheet_NCM.About = "2.5.2007.2005";
			this.sheet_NCM.AccessibleDescription = "sheet_NCM, Sheet1, Row 0, Column 0, ";
			this.sheet_NCM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sheet_NCM.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.sheet_NCM.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.sheet_NCM.HorizontalScrollBarHeight = 20;
			this.sheet_NCM.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.sheet_NCM.Location = new System.Drawing.Point(8, 344);
			this.sheet_NCM.Name = "sheet_NCM";
			this.sheet_NCM.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_NCM_Sheet1});
			this.sheet_NCM.Size = new System.Drawing.Size(560, 80);
			this.sheet_NCM.TabIndex = 0;
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.sheet_NCM.TextTipAppearance = tipAppearance1;
			this.sheet_NCM.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.sheet_NCM.VerticalScrollBarWidth = 20;
			// 
			// sheet_NCM_Sheet1
			// 
			this.sheet_NCM_Sheet1.Reset();
			this.sheet_NCM_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.sheet_NCM_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.sheet_NCM_Sheet1.ColumnCount = 1;
			this.sheet_NCM_Sheet1.RowCount = 2;
			this.sheet_NCM_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
			this.sheet_NCM_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
			this.sheet_NCM_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
			this.sheet_NCM_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sheet_NCM_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_NCM_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_NCM_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.sheet_NCM_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheet_NCM_Sheet1.Columns.Default.Resizable = false;
			this.sheet_NCM_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.sheet_NCM_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
			this.sheet_NCM_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_NCM_Sheet1.DefaultStyle.Locked = false;
			this.sheet_NCM_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.sheet_NCM_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_NCM_Sheet1.LockBackColor = System.Drawing.Color.Gainsboro;
			this.sheet_NCM_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.sheet_NCM_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sheet_NCM_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_NCM_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_NCM_Sheet1.RowHeader.DefaultStyle.Locked = false;
			this.sheet_NCM_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheet_NCM_Sheet1.RowHeader.Rows.Default.Resizable = false;
			this.sheet_NCM_Sheet1.Rows.Default.Resizable = false;
			this.sheet_NCM_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sheet_NCM_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_NCM_Sheet1.SheetCornerStyle.Locked = false;
			this.sheet_NCM_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			this.sheet_NCM_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// numberBox_TotalSectionCount
			// 
			this.numberBox_TotalSectionCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.numberBox_TotalSectionCount.Location = new System.Drawing.Point(104, 24);
			this.numberBox_TotalSectionCount.Name = "numberBox_TotalSectionCount";
			this.numberBox_TotalSectionCount.ReadOnly = true;
			this.numberBox_TotalSectionCount.Size = new System.Drawing.Size(93, 21);
			this.numberBox_TotalSectionCount.TabIndex = 0;
			this.numberBox_TotalSectionCount.Text = "0";
			this.numberBox_TotalSectionCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numberBox_TotalSectionCount.Value = 0;
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.ForeColor = System.Drawing.Color.Sienna;
			this.Label4.Location = new System.Drawing.Point(8, 24);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(81, 12);
			this.Label4.TabIndex = 1;
			this.Label4.Text = "총 단면 개수 :";
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.ForeColor = System.Drawing.Color.Sienna;
			this.Label2.Location = new System.Drawing.Point(8, 53);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(93, 12);
			this.Label2.TabIndex = 1;
			this.Label2.Text = "구분 단면 개수 :";
			// 
			// numericUpDown_Set
			// 
			this.numericUpDown_Set.Location = new System.Drawing.Point(8, 84);
			this.numericUpDown_Set.Name = "numericUpDown_Set";
			this.numericUpDown_Set.Size = new System.Drawing.Size(196, 21);
			this.numericUpDown_Set.TabIndex = 2;
			this.numericUpDown_Set.ValueChanged += new System.EventHandler(this.numericUpDown_Set_ValueChanged);
			// 
			// sheet_Section_Sheet1
			// 
			this.sheet_Section_Sheet1.Reset();
			this.sheet_Section_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.sheet_Section_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.sheet_Section_Sheet1.ColumnCount = 2;
			this.sheet_Section_Sheet1.RowCount = 0;
			this.sheet_Section_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
			this.sheet_Section_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
			this.sheet_Section_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sheet_Section_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Section_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Section_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.sheet_Section_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheet_Section_Sheet1.Columns.Default.Resizable = false;
			this.sheet_Section_Sheet1.Columns.Get(0).Width = 65F;
			textCellType1.Multiline = true;
			this.sheet_Section_Sheet1.Columns.Get(1).CellType = textCellType1;
			this.sheet_Section_Sheet1.Columns.Get(1).Width = 65F;
			this.sheet_Section_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.sheet_Section_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
			this.sheet_Section_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Section_Sheet1.DefaultStyle.Locked = false;
			this.sheet_Section_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.sheet_Section_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Section_Sheet1.LockBackColor = System.Drawing.Color.Gainsboro;
			this.sheet_Section_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.sheet_Section_Sheet1.RowHeader.Columns.Get(0).Width = 40F;
			this.sheet_Section_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sheet_Section_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Section_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Section_Sheet1.RowHeader.DefaultStyle.Locked = false;
			this.sheet_Section_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheet_Section_Sheet1.RowHeader.Rows.Default.Resizable = false;
			this.sheet_Section_Sheet1.Rows.Default.Resizable = false;
			this.sheet_Section_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sheet_Section_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Section_Sheet1.SheetCornerStyle.Locked = false;
			this.sheet_Section_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			this.sheet_Section_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// radioButton_Level
			// 
			this.radioButton_Level.ForeColor = System.Drawing.Color.Sienna;
			this.radioButton_Level.Location = new System.Drawing.Point(12, 36);
			this.radioButton_Level.Name = "radioButton_Level";
			this.radioButton_Level.Size = new System.Drawing.Size(48, 24);
			this.radioButton_Level.TabIndex = 1;
			this.radioButton_Level.Text = "수위";
			this.radioButton_Level.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.numericUpDown_Set);
			this.GroupBox1.Controls.Add(this.radioButton_Level);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Controls.Add(this.Label3);
			this.GroupBox1.Controls.Add(this.radioButton_Flux);
			this.GroupBox1.ForeColor = System.Drawing.Color.Sienna;
			this.GroupBox1.Location = new System.Drawing.Point(6, 6);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(212, 116);
			this.GroupBox1.TabIndex = 8;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "조도 계수 설정";
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.ForeColor = System.Drawing.Color.Sienna;
			this.Label1.Location = new System.Drawing.Point(8, 17);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(81, 12);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "조도계수 유형";
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.ForeColor = System.Drawing.Color.Sienna;
			this.Label3.Location = new System.Drawing.Point(8, 64);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(109, 12);
			this.Label3.TabIndex = 0;
			this.Label3.Text = "조도계수 세트 개수";
			// 
			// radioButton_Flux
			// 
			this.radioButton_Flux.ForeColor = System.Drawing.Color.Sienna;
			this.radioButton_Flux.Location = new System.Drawing.Point(68, 36);
			this.radioButton_Flux.Name = "radioButton_Flux";
			this.radioButton_Flux.Size = new System.Drawing.Size(48, 24);
			this.radioButton_Flux.TabIndex = 1;
			this.radioButton_Flux.Text = "유량";
			this.radioButton_Flux.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// numericUpDown_SectionCount
			// 
			this.numericUpDown_SectionCount.Location = new System.Drawing.Point(104, 49);
			this.numericUpDown_SectionCount.Name = "numericUpDown_SectionCount";
			this.numericUpDown_SectionCount.Size = new System.Drawing.Size(93, 21);
			this.numericUpDown_SectionCount.TabIndex = 3;
			this.numericUpDown_SectionCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericUpDown_SectionCount.ValueChanged += new System.EventHandler(this.numericUpDown_SectionCount_ValueChanged);
			// 
			// GroupBox2
			// 
			this.GroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.GroupBox2.Controls.Add(this.numericUpDown_SectionCount);
			this.GroupBox2.Controls.Add(this.sheet_Section);
			this.GroupBox2.Controls.Add(this.Label2);
			this.GroupBox2.Controls.Add(this.numberBox_TotalSectionCount);
			this.GroupBox2.Controls.Add(this.Label4);
			this.GroupBox2.ForeColor = System.Drawing.Color.Sienna;
			this.GroupBox2.Location = new System.Drawing.Point(9, 126);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(209, 312);
			this.GroupBox2.TabIndex = 9;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "조도 계수 적용 단면 설정";
			// 
			// sheet_Section
			// 
			this.sheet_Section.About = "2.5.2007.2005";
			this.sheet_Section.AccessibleDescription = "sheet_Section, Sheet1, Row 0, Column 0, ";
			this.sheet_Section.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sheet_Section.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.sheet_Section.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.sheet_Section.HorizontalScrollBarHeight = 20;
			this.sheet_Section.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.sheet_Section.Location = new System.Drawing.Point(8, 76);
			this.sheet_Section.Name = "sheet_Section";
			this.sheet_Section.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Section_Sheet1});
			this.sheet_Section.Size = new System.Drawing.Size(193, 228);
			this.sheet_Section.TabIndex = 2;
			tipAppearance2.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			tipAppearance2.ForeColor = System.Drawing.SystemColors.InfoText;
			this.sheet_Section.TextTipAppearance = tipAppearance2;
			this.sheet_Section.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.sheet_Section.VerticalScrollBarWidth = 20;
			// 
			// button_ShowFileForm
			// 
			this.button_ShowFileForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_ShowFileForm.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_ShowFileForm.Location = new System.Drawing.Point(722, 446);
			this.button_ShowFileForm.Name = "button_ShowFileForm";
			this.button_ShowFileForm.Size = new System.Drawing.Size(75, 23);
			this.button_ShowFileForm.TabIndex = 11;
			this.button_ShowFileForm.Text = "파일관리";
			this.button_ShowFileForm.Click += new System.EventHandler(this.button_ShowFileFor_Click);
			// 
			// NCMForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(804, 474);
			this.Controls.Add(this.GroupBox3);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.button_ShowFileForm);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "NCMForm";
			this.Text = "조도 계수 설정 하기";
			this.GroupBox3.ResumeLayout(false);
			this.GroupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sheet_NCM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_NCM_Sheet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Set)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Section_Sheet1)).EndInit();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SectionCount)).EndInit();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Section)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
