/*
 * Shows a river model's results as a longitudinal chart and as a table. Assigning a River through
 * the indexer calls DataBinding, which clears every chart series and refills banks, warning
 * levels, observed points, the first time step and per-section maxima, sets the axes, and starts
 * InitComboBox to list the time steps. The time combo, changed by hand or by playControl ticks,
 * redraws the stage, discharge or velocity and observed series for one step. The right-axis combo
 * switches the right-axis series between discharge and velocity. The table tab is built from the
 * same stage, discharge or velocity data through DataTableCreate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using DRARODOR.Component;
using DRARODOR.COSFIM;
using DRARODOR.Controls;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread;
using static DRARODOR.Util;
using DRARODOR.Forms;
using COSFIM.Data;
using FLDWAV.Data;
using COSFIM.Controls;
using River = FLDWAV.Data.River;
using DataRow = System.Data.DataRow;

namespace FLDWAV.Forms
{
	/// <summary>
	/// Result form that plots the river's longitudinal profile over time and lists the same results
	/// in a table, one row per time step and one column per section.
	/// </summary>
	internal class VerticalGraph : BaseForm
	{
		#region AxisIndex

		/// <summary>
		/// 좌측제방고
		/// </summary>
		const int 좌측제방고 = 0;

		/// <summary>
		/// 우측제방고
		/// </summary>
		const int 우측제방고 = 1;

		/// <summary>
		/// 홍수위
		/// </summary>
		const int 홍수위 = 2;

		/// <summary>
		/// 관측수위
		/// </summary>
		const int 관측수위 = 3;

		/// <summary>
		/// 주의보
		/// </summary>
		const int 주의보 = 4;

		/// <summary>
		/// 경보수위
		/// </summary>
		const int 경보수위 = 5;

		/// <summary>
		/// 계획홍수위
		/// </summary>
		const int 계획홍수위 = 6;

		/// <summary>
		/// 최심하상고
		/// </summary>
		const int 최심하상고 = 7;

		/// <summary>
		/// 수위
		/// </summary>
		const int 수위 = 8;

		/// <summary>
		/// 유량
		/// </summary>
		const int 유량 = 9;

		/// <summary>
		/// 관측유량
		/// </summary>
		const int 관측유량 = 10;

		/// <summary>
		/// 최고수위
		/// </summary>
		const int 최고수위 = 11;
		#endregion

		#region Inner class

		/// <summary>
		/// Chart subclass used by this form so that a fixed caption is painted over the normal
		/// chart drawing.
		/// </summary>
		class Chart : DRARODOR.Component.Chart
		{
			/// <summary>
			/// The caption is drawn after base.OnPaint so the chart background does not cover it.
			/// </summary>
			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);
				// The left axis title is hidden in the designer, so its caption is drawn here at
				// the top-left of the chart.
				e.Graphics.DrawString("수위(EL.m)", this.Font, Brushes.Black, 0, 10);
			}
		}
		#endregion
	
		/// <summary>
		/// Set only by the indexer setter; every loading and drawing method below reads it without
		/// a null check.
		/// </summary>
		FLDWAV.Data.River river;
		/// <summary>
		/// Used only when chart.IsAxisFix is true: DataBinding saves the current left and right
		/// ranges here before refilling the series and applies them again afterwards, and the
		/// right-axis handler applies them again too.
		/// </summary>
		protected COSFIM.Controls.AxisData LeftAxis = new COSFIM.Controls.AxisData();
		protected COSFIM.Controls.AxisData RightAxis = new COSFIM.Controls.AxisData();

		#region Members

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabPage tabPage_Graph;
		private DRARODOR.Controls.PlayControl playControl;
		private System.Windows.Forms.ComboBox comboBox_RightAxis;
		/// <summary>
		/// The AxisIndex constants are positions in this chart's Series list, fixed by the AddRange
		/// order in InitializeComponent (Line4 is 0 through fastLine1 at 11). Reordering that list
		/// breaks every chart[...] lookup.
		/// </summary>
		private VerticalGraph.Chart chart;
		private Steema.TeeChart.Styles.Line Line4;
		private Steema.TeeChart.Styles.Line Line5;
		private Steema.TeeChart.Styles.Line Line6;
		private Steema.TeeChart.Styles.Points Points1;
		private Steema.TeeChart.Styles.Points Points3;
		private Steema.TeeChart.Styles.Points Points4;
		private Steema.TeeChart.Styles.Points Points5;
		private Steema.TeeChart.Styles.Line Line1;
		private Steema.TeeChart.Styles.Line Line2;
		private Steema.TeeChart.Styles.Line Line3;
		private Steema.TeeChart.Styles.Points Points2;
		private DRARODOR.Controls.Default.DefaultLabel Label2;
		private System.Windows.Forms.ComboBox comboBox_SectionType;
		private DRARODOR.Controls.Default.DefaultLabel Label1;
		private System.Windows.Forms.ComboBox comboBox_Time;
		private DRARODOR.Component.Sheet sheet;
		private FarPoint.Win.Spread.SheetView sheet_Sheet1;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPage_Table;
		private System.Windows.Forms.ComboBox comboBox_DataType;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Timer timer;
		private Steema.TeeChart.Styles.FastLine fastLine1;
		#endregion

		public VerticalGraph()
		{
			//
			// Windows 폼 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
			// The first column holds the time label, so it is frozen while the section columns
			// scroll.
			sheet.ActiveSheet.RowHeaderVisible = false;
			sheet.ActiveSheet.FrozenColumnCount = 1;

			Icon = FLDWAV.Core.Properties.Resources.graph1;
			// Images are added in tab order: ImageIndex 0 is the graph tab and 1 is the table tab.
			imageList1.Images.Add(FLDWAV.Core.Properties.Resources.graph);
			imageList1.Images.Add(FLDWAV.Core.Properties.Resources.table);
			chart.Tools.Add(new Steema.TeeChart.Tools.MarksTip());
		}

		#region Main Logic
		
		/// <summary>
		/// Reads the model results into the river, fills every series from them, and sets the axes,
		/// the time combo and, when visible, the table. It runs on every assignment through the
		/// indexer.
		/// </summary>
		private void DataBinding()
		{
			// Handlers are detached while the chart and combos are rebuilt so that setting indices
			// below does not redraw from half-loaded data. The finally block reattaches them even
			// when loading fails.
			comboBox_Time.SelectedIndexChanged -= new EventHandler(this.comboBox_Time_SelectedIndexChanged);
			comboBox_RightAxis.SelectedIndexChanged -= new EventHandler(comboBox_RightAxis_SelectedIndexChanged);
			tabControl.SelectedIndexChanged -= new EventHandler(tabControl_SelectedIndexChanged);

			try
			{
				sheet.ActiveSheet.DataSource = null;
				// The upstream end of the stream set is the 0 km origin of the distance axis.
				chart.Axes.Bottom.Title.Caption = string.Format("거리({0} : 0km)", river.StreamSet.UpStream.Name);
				comboBox_Time.Items.Clear();

				// All series are emptied so a repeated load does not add points on top of the
				// previous river's.
				for (int i = 0; i < chart.Series.Count; i++)
				{
					chart[i].Clear();
				}

				// 읽기				
				river.ReadResult_FLD();
				// With fixed axes the current left and right ranges are saved here and put back
				// after the series are refilled.
				if (chart.IsAxisFix)
				{
					LeftAxis.SetData(chart.Axes.Left);
					RightAxis.SetData(chart.Axes.Right);
				}

				// 기본 수위, 유량
				for (int i = 0; i < river.PrimaryPointList.Count; i++)
				{
					PrimaryPoint pp = river.PrimaryPointList.Values[i];
					// Section numbers are 1-based while XT is 0-based.
					double p = river.XT[pp.SectionNumber - 1];
					chart[주의보].Add(p, pp.WarningElevation);
					chart[경보수위].Add(p, pp.AlramElevation);
					chart[계획홍수위].Add(p, pp.PlanElevation);

					// Each FLDData row holds three values per primary point. Offset 1 is observed
					// stage and offset 2 is observed discharge, so point 2 reads indices 7 and 8.
					// The count check skips points whose set is incomplete.
					if (river.FLDData != null && river.FLDData[0].Count > i * 3 + 2) // 3개가 한세트
					{
						chart[관측수위].Add(p, river.FLDData[0][i * 3 + 1]);
						chart[관측유량].Add(p, river.FLDData[0][i * 3 + 2]);
					}
				}

				river.ReadResult();
				// The loop runs to SectionSet.Count but indexes RealSectionSet, XT, OWLData[0] and
				// OQTData[0] with the same i, so each of those must have at least that many
				// entries.
				for (int i = 0; i < river.SectionSet.Count; i++)
				{
					IRealSection rs = river.RealSectionSet[i];
					BaseXT xt = river.XT;
					// CalcValue is called on each section before its MaximumLeft, MaximumRight and
					// PlanWL are read.
					rs.CalcValue();
					chart[좌측제방고].Add(xt[i], rs.MaximumLeft);
					chart[우측제방고].Add(xt[i], rs.MaximumRight);
					chart[홍수위].Add(xt[i], rs.PlanWL);
					// The initial stage and discharge lines show the first time step (row 0).
					chart[수위].Add(xt[i], river.OWLData[0][i]); 
					chart[유량].Add(xt[i], river.OQTData[0][i]);
				}

				// One point per section at its highest stage over all time steps. If a section's
				// stages are 10.2, 11.8 and 11.1, the point is 11.8.
				for (int i = 0; i < river.SectionSet.Count; i++)
				{
					BaseXT xt = river.XT;
					double max = GetMax(i);
					chart[최고수위].Add(xt[i], max);
				}

				// On the first load, setting index 0 raises the still-attached SectionType
				// handler. On later loads the index does not change, so no event fires and the
				// handler is called directly to redraw the bed line for the new river.
				if (comboBox_SectionType.SelectedIndex == -1)
				{
					comboBox_SectionType.SelectedIndex = 0;
				}
				else
				{
					comboBox_SectionType_SelectedIndexChanged(null, null);
				}

				if (chart.IsAxisFix)
				{
					LeftAxis.GetData(chart.Axes.Left);
					RightAxis.GetData(chart.Axes.Right);
				}
				else
				{
					// Without fixed axes, the left range comes from every stage value and the
					// right range from every discharge value across all time steps.
					SectionWaterLevelAxisManager wlAxis = new SectionWaterLevelAxisManager(GetMaxValue(0), GetMinValue(0));
					// GetMinValue starts from 0, so for stages of 3.5 to 20.1 the left axis is
					// computed from 20.1 and 0.
					wlAxis.Calc(chart.Axes.Left);

					SectionFluxAxisManager fluxAxis = new SectionFluxAxisManager(GetMaxValue(1));
					fluxAxis.Calc(chart.Axes.Right);
				}

				// Filling the time combo runs on a background thread, but InitComboBox marshals
				// itself back to the UI thread through Invoke.
				Thread th = new Thread(new ThreadStart(InitComboBox));
				// A background thread does not keep the process alive if the form closes before it
				// finishes.
				th.IsBackground = true;
				th.Start();

				// Set while the handler is still detached, so the handler is called directly to
				// apply the discharge titles and series visibility.
				comboBox_RightAxis.SelectedIndex = 0;
				comboBox_RightAxis_SelectedIndexChanged(null, null);

				// When the table tab is already showing, no tab change will fire, so the table is
				// rebuilt here.
				if (tabControl.SelectedIndex == 1)
				{
					comboBox_DataType_SelectedIndexChanged(null, null);
				}
			}
			catch (Exception ex)
			{				
				// Errors go to TraceWriter and are not rethrown, so the chart keeps whatever
				// series were filled before the failure.
				this.TraceWriter(ex);
			}
			finally
			{
				comboBox_Time.SelectedIndexChanged += new EventHandler(this.comboBox_Time_SelectedIndexChanged);
				comboBox_RightAxis.SelectedIndexChanged += new EventHandler(comboBox_RightAxis_SelectedIndexChanged);
				tabControl.SelectedIndexChanged += new EventHandler(tabControl_SelectedIndexChanged);
			}
		}
		

		/// <summary>
		/// Highest computed stage at one section over all time steps. Row 0 seeds the maximum, so
		/// at least one time step must exist.
		/// </summary>
		private double GetMax(int index)
		{			
			double max = river.OWLData[0][index];
			for (int i = 1; i < river.OWLData.Count; i++)
			{
				if (max < river.OWLData[i][index])
				{
					max = river.OWLData[i][index];
				}
			}			
			return max;
		}

		/// <summary>
		/// Column 0 holds the time label and columns "1".."n" hold the sections in SectionSet
		/// order.
		/// </summary>
		DataTable DataTableCreate(int index)
		{

			// Column 0 is a string time label; every section column is typed double.
			DataTable table = new DataTable();
			table.Columns.Add("월일시분", typeof(string));
			int i;
			for (i = 0; i < river.SectionSet.Count; i++)
			{				
				table.Columns.Add((i+1).ToString(), typeof(double));
			}

			DRARODOR.COSFIM.Data data = GetData(index);

			DataTableCreateSub(table, data);			
			return table;
		}

		/// <summary>
		/// Adds one row per time step, up to ReadDataCount but never past the rows data actually
		/// has. With ReadDataCount 100 and 60 data rows, 60 rows are added.
		/// </summary>
		void DataTableCreateSub(DataTable table, DRARODOR.COSFIM.Data data)
		{
			try
			{
				// Stops early when the data has fewer rows than ReadDataCount.
				for (int i = 0; i < river.ReadDataCount; i++)
				{
					if (data.Count < i + 1)
					{
						break;
					}

					DataRow row = table.NewRow();
					// Row time is Start plus TimeUnit × i minutes. With TimeUnit 10, row 3 is
					// Start + 30 min.
					row[0] = river.Start.AddMinutes(river.TimeUnit * i).ToString("yyyy-MM-dd HH:mm");

					int j;
					// Each data row must have at least SectionSet.Count values; a short row
					// throws, and the catch below wraps that error.
					for (j = 0; j < river.SectionSet.Count; j++)
					{
						row[j + 1] = data[i][j];
					}
					table.Rows.Add(row);
				}
			}
			catch (Exception ex)
			{
				// Any failure is rethrown with a message asking the user to rerun the model; the
				// cause is kept as the inner exception.
				throw new Exception("테이블에 값을 추가하는 도중 문제가 발생 했습니다.\n모형을 다시 수행 하십시오.", ex);
			}
		}
			

		/// <summary>
		/// 수위, 유량 데이터시리즈 -> 최대값
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		double GetMaxValue(int index)
		{
			// Starts at 0, so the result is never below 0.
			double max = 0;
			// Scans every time step and every section. With empty data the result stays 0.
			DRARODOR.COSFIM.Data data = GetData(index);
			for (int i = 0; i < data.Count; i++)
			{
				for (int j = 0; j < data[i].Count; j++)
				{
					if (max < data[i][j])
					{
						max = data[i][j];						
					}
				}
			}
			return max;
		}
		/// <summary>
		/// 수위, 유량 데이터시리즈 -> 최소값
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		double GetMinValue(int index)
		{
			// The variable max holds the running minimum here. Because it starts at 0, any
			// all-positive data returns 0.
			double max = 0;
			DRARODOR.COSFIM.Data data = GetData(index);
			for (int i = 0; i < data.Count; i++)
			{
				for (int j = 0; j < data[i].Count; j++)
				{
					if (max > data[i][j])
					{
						max = data[i][j];
					}
				}
			}
			return max;
		}


		/// <summary>
		/// 0 gives stage, 1 discharge, and 2 velocity, matching the comboBox_DataType item order.
		/// Any other index falls back to stage.
		/// </summary>
		DRARODOR.COSFIM.Data GetData(int index)
		{
			// The right-axis handler calls this with SelectedIndex + 1 and DataBinding calls it
			// with 0 and 1, so all callers stay within 0 to 2.
			switch (index)
			{
				case 1:
					return river.OQTData;
				case 2:
					return river.OVTData;
				default:
					return river.OWLData;
			}
		}

		#endregion

		#region Public Method and Property
		public override string Text
		{
			set
			{
				base.Text = value;
				// chart is null until InitializeComponent creates it, so a Text set before then
				// updates only the form caption.
				if (chart != null)
				{					
					chart.Title = value;
				}
			}
			get { return base.Text; }
		}
		/// <summary>
		/// 보일 강의 객체를 설정/ 가져 옵니다.
		/// </summary>
		public override DRARODOR.Data.IDataObject this[int index]
		{
			get
			{
				return base[index];
			}
			// Every assignment, even of the same river, rereads the results and rebuilds the whole
			// form.
			set
			{
				base[index] = value;
				// river becomes null if the object is not a River.
				this.river = value as River;
				DataBinding();
			}
		}
		#endregion

		#region EventHandler

		/// <summary>
		/// Selecting index 0 at the end shows the first time step.
		/// </summary>
		private void InitComboBox()
		{
			// It is started from a background thread, so the first pass only reposts itself to the
			// UI thread through Invoke and the else branch does the work there.
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(InitComboBox));
			}
			else
			{
				// Changing this index raises the DataType handler, which builds the stage table.
				comboBox_DataType.SelectedIndex = 0;
				comboBox_Time.BeginUpdate();
				comboBox_Time.Items.Clear();
				for (int i = 0; i < river.ReadDataCount; i++)
				{					
					comboBox_Time.Items.Add(river.Start.AddMinutes(i * river.TimeUnit).ToString("yyyy-MM-dd HH:mm"));
				}
				// Clearing the items reset SelectedIndex to -1, so this assignment raises the time
				// handler and draws step 0.
				comboBox_Time.SelectedIndex = 0;
				comboBox_Time.EndUpdate();
			}
		}
			
		private void comboBox_Time_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Repainting is suspended while the series are rebuilt, then the chart is redrawn
				// once by Refresh.
				this.chart.AutoRepaint = false;

				// Series 8 and 9 are the stage and discharge/velocity lines, which are redrawn for
				// the selected time step.
				this.chart[8].Clear();
				this.chart[9].Clear();
				// Right-axis index 0 plots discharge; any other index plots velocity.
				DRARODOR.COSFIM.Data data = comboBox_RightAxis.SelectedIndex == 0 ? river.OQTData : river.OVTData;
				for (int i = 0; i < river.SectionSet.Count; i++)
				{
					BaseXT xt = river.XT;

					// Stops when the selected time step has no row in the right-axis data.
					if (data.Count < comboBox_Time.SelectedIndex + 1)
					{
						break;
					}

					chart[8].Add(xt[i], river.OWLData[comboBox_Time.SelectedIndex][i]);
					chart[9].Add(xt[i], data[comboBox_Time.SelectedIndex][i]);
				}

				// Series 3 is the 관측수위 series; both observed series are rebuilt from the selected
				// time step's FLDData row.
				this.chart[3].Clear();
				this.chart[관측유량].Clear();
				for (int k = 0; k < river.PrimaryPointList.Count; k++)
				{
					PrimaryPoint pp = river.PrimaryPointList.Values[k];
					double p = river.XT[pp.SectionNumber - 1];

					// Observed values appear only when FLDData has a row for this time step and a
					// full three-value set for the point.
					if (river.FLDData != null && river.FLDData.Count > comboBox_Time.SelectedIndex && river.FLDData[comboBox_Time.SelectedIndex].Count > k * 3 + 2)
					{
						chart[3].Add(p, river.FLDData[comboBox_Time.SelectedIndex][k * 3 + 1]);
						chart[관측유량].Add(p, river.FLDData[comboBox_Time.SelectedIndex][k * 3 + 2]);
					}
				}

				this.chart.AutoRepaint = true;
				this.chart.Refresh();

			}
			catch (Exception ex)
			{
				this.TraceWriter(ex);
			}

		}

		/// <summary>
		/// Builds a new table for the chosen quantity and binds it. Widths and lock colours are set
		/// after binding, once the columns exist.
		/// </summary>
		private void comboBox_DataType_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataTable dt = DataTableCreate(comboBox_DataType.SelectedIndex);

			sheet.ActiveSheet.DataSource = dt;
			for (int i = 1; i < sheet.ActiveSheet.ColumnCount; i++)
			{
				sheet.ActiveSheet.Columns[i].Width = 70;
			}
			sheet.ActiveSheet.Columns[0].Width = 130;
			sheet.ActiveSheet.LockForeColor = Color.White;
			sheet.ActiveSheet.LockBackColor = Color.DimGray;
			// Column 0 is locked, so time labels show white on dim gray while the value cells
			// remain editable.
			sheet.ActiveSheet.Columns[0].Locked = true;
		}

		/// <summary>
		/// Also called directly from DataBinding. The axis range is recomputed for the new quantity
		/// unless the axes are fixed.
		/// </summary>
		private void comboBox_RightAxis_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (comboBox_RightAxis.SelectedIndex)
			{
				case 0:
					// The observed-discharge points are shown only in discharge mode.
					// The discharge line takes the title of the current right-axis quantity.
					chart[관측유량].Visible = true;
					chart[유량].Title = "유량";
					chart.Axes.Right.Title.Caption = "유량(㎥/s)";
					break;
				case 1:
					chart[관측유량].Visible = false;
					chart[유량].Title = "유속";
					chart.Axes.Right.Title.Caption = "유속(m/sec)";
					break;
			}

			// With fixed axes, the ranges saved in DataBinding are applied again, so switching to
			// velocity keeps the saved right-axis range.
			if (chart.IsAxisFix)
			{
				LeftAxis.GetData(chart.Axes.Left);
				RightAxis.GetData(chart.Axes.Right);
			}
			else
			{
				SectionWaterLevelAxisManager wlAxis = new SectionWaterLevelAxisManager(GetMaxValue(0), GetMinValue(0));
				wlAxis.Calc(chart.Axes.Left);

				// SelectedIndex + 1 maps 0 to discharge and 1 to velocity in GetData.
				SectionFluxAxisManager fluxAxis = new SectionFluxAxisManager(GetMaxValue(comboBox_RightAxis.SelectedIndex + 1));
				fluxAxis.Calc(chart.Axes.Right);
			}
		}

		/// <summary>
		/// Rebuilds series 7, the 최심하상고 line, from the section set chosen in the combo.
		/// </summary>
		private void comboBox_SectionType_SelectedIndexChanged(object sender, EventArgs e)
		{
			chart[7].Clear();

			// Index 0 takes the bed elevation from measured sections (RealSectionSet); otherwise
			// it uses computed sections (SectionSet).
			if (comboBox_SectionType.SelectedIndex == 0)
			{
				for (int i = 0; i < river.SectionSet.Count; i++)
				{
					BaseXT xt = river.XT;
					// Both section sets are cast to ISection to read MinimumBottom.
					chart[7].Add(xt[i], ((ISection)river.RealSectionSet[i]).MinimumBottom);
				}
			}
			else
			{
				for (int i = 0; i < river.SectionSet.Count; i++)
				{
					BaseXT xt = river.XT;
					chart[7].Add(xt[i], ((ISection)river.SectionSet[i]).MinimumBottom);
				}
			}
		}
		
		/// <summary>
		/// Builds the tip text for the cursor position: the nearest downstream section, then the
		/// distance and the left and right axis values.
		/// </summary>
		private void chart_CreatedString(object sender, CreateStringEventArgs e)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(256);

			// Converts the cursor's pixel X into a distance on the bottom axis. With XT values
			// 10.0 and 15.0 and the cursor at 12.3, the loop stops at index 1. Beyond the last XT
			// value, no section lines are added.
			double xValue = chart.Axes.Bottom.CalcPosPoint(e.Point.X);
			for (int i = 0; i < river.RealSectionSet.Count; i++)
			{
				// The tip names the first section lying beyond the cursor distance, with its
				// station name when that index has a primary point.
				if (xValue < river.XT[i])
				{
					PrimaryPoint pp = river.PrimaryPointList[i];
					if (pp != null)
					{
						sb.Append("지점명 : ");
						sb.Append(pp.Name);
						sb.AppendLine();
					}

					sb.Append("단면번호 : ");
					sb.Append(i.ToString());
					sb.AppendLine();
					break;
				}
			}
			
			sb.Append(chart.Axes.Bottom.Title.Caption);
			sb.Append(" : ");
			sb.Append(xValue.ToString("0.0"));
			sb.AppendLine();
			sb.Append(chart.Axes.Left.Title.Caption);
			sb.Append(" : ");
			// Both axis values are read from the same cursor Y, each on its own scale.
			sb.Append(chart.Axes.Left.CalcPosPoint(e.Point.Y).ToString("0.00"));
			sb.AppendLine();
			sb.Append(chart.Axes.Right.Title.Caption);
			sb.Append(" : ");
			sb.Append(chart.Axes.Right.CalcPosPoint(e.Point.Y).ToString("0.00"));
			e.Text = sb.ToString();
		}

		/// <summary>
		/// Each tick moves one time step forward; changing the index raises the time handler, which
		/// redraws the chart.
		/// </summary>
		private void playControl_Tick(object sender, EventArgs e)
		{
			if (comboBox_Time.Items.Count == 0)
			{
				playControl.PerformStop();
				return;
			}

			// Playback stops at the last time step instead of wrapping.
			if (comboBox_Time.Items.Count == comboBox_Time.SelectedIndex + 1)
			{
				playControl.PerformStop();
				return;
			}
			comboBox_Time.SelectedIndex += 1;
		}

		/// <summary>
		/// Setting index 0 raises the time handler, so the chart is redrawn at the first step.
		/// </summary>
		private void playControl_Stop(object sender, EventArgs e)
		{
			// Stopping rewinds the player to the first time step.
			if (comboBox_Time.Items.Count > 0)
			{
				comboBox_Time.SelectedIndex = 0;
			}
		}

		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The table is built only on the first visit to the tab after a load. DataBinding
			// clears DataSource so the next visit rebuilds it.
			if (tabControl.SelectedIndex == 1 && sheet.ActiveSheet.DataSource == null)
			{
				comboBox_DataType_SelectedIndexChanged(null, null);
			}
		}

		#endregion

		#region 리소스 정리
		/// <summary>
		/// components owns imageList1 and timer, which were created with it; child controls are
		/// disposed by base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows 폼 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerticalGraph));
			FarPoint.Win.Spread.TipAppearance tipAppearance2 = new FarPoint.Win.Spread.TipAppearance();
			this.tabPage_Graph = new System.Windows.Forms.TabPage();
			this.playControl = new DRARODOR.Controls.PlayControl();
			this.comboBox_RightAxis = new System.Windows.Forms.ComboBox();
			this.chart = new VerticalGraph.Chart();
			this.Line4 = new Steema.TeeChart.Styles.Line();
			this.Line5 = new Steema.TeeChart.Styles.Line();
			this.Line6 = new Steema.TeeChart.Styles.Line();
			this.Points1 = new Steema.TeeChart.Styles.Points();
			this.Points3 = new Steema.TeeChart.Styles.Points();
			this.Points4 = new Steema.TeeChart.Styles.Points();
			this.Points5 = new Steema.TeeChart.Styles.Points();
			this.Line1 = new Steema.TeeChart.Styles.Line();
			this.Line2 = new Steema.TeeChart.Styles.Line();
			this.Line3 = new Steema.TeeChart.Styles.Line();
			this.Points2 = new Steema.TeeChart.Styles.Points();
			this.fastLine1 = new Steema.TeeChart.Styles.FastLine();
			this.Label2 = new DRARODOR.Controls.Default.DefaultLabel();
			this.comboBox_SectionType = new System.Windows.Forms.ComboBox();
			this.Label1 = new DRARODOR.Controls.Default.DefaultLabel();
			this.comboBox_Time = new System.Windows.Forms.ComboBox();
			this.sheet = new DRARODOR.Component.Sheet();
			this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage_Table = new System.Windows.Forms.TabPage();
			this.comboBox_DataType = new System.Windows.Forms.ComboBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.tabPage_Graph.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabPage_Table.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPage_Graph
			// 
			this.tabPage_Graph.Controls.Add(this.playControl);
			this.tabPage_Graph.Controls.Add(this.comboBox_RightAxis);
			this.tabPage_Graph.Controls.Add(this.chart);
			this.tabPage_Graph.Controls.Add(this.Label2);
			this.tabPage_Graph.Controls.Add(this.comboBox_SectionType);
			this.tabPage_Graph.Controls.Add(this.Label1);
			this.tabPage_Graph.Controls.Add(this.comboBox_Time);
			this.tabPage_Graph.ImageIndex = 0;
			this.tabPage_Graph.Location = new System.Drawing.Point(4, 23);
			this.tabPage_Graph.Name = "tabPage_Graph";
			this.tabPage_Graph.Size = new System.Drawing.Size(1062, 425);
			this.tabPage_Graph.TabIndex = 0;
			this.tabPage_Graph.Text = "그래프";
			this.tabPage_Graph.ToolTipText = "그래프를 보입니다.";
			// 
			// playControl
			// 
			this.playControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.playControl.LargeChange = 20;
			this.playControl.Location = new System.Drawing.Point(456, 387);
			this.playControl.Maximum = 101;
			this.playControl.Minimum = 0;
			this.playControl.Name = "playControl";
			this.playControl.Size = new System.Drawing.Size(610, 32);
			this.playControl.SmallChange = 1;
			this.playControl.TabIndex = 10;
			this.playControl.Text = "PlayControl1";
			this.playControl.Value = 70;
			this.playControl.Stop += new System.EventHandler(this.playControl_Stop);
			this.playControl.Tick += new System.EventHandler(this.playControl_Tick);
			// 
			// comboBox_RightAxis
			// 
			this.comboBox_RightAxis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_RightAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RightAxis.Items.AddRange(new object[] {
            "유량(㎥/s)",
            "유속(m/sec)"});
			this.comboBox_RightAxis.Location = new System.Drawing.Point(959, 361);
			this.comboBox_RightAxis.Name = "comboBox_RightAxis";
			this.comboBox_RightAxis.Size = new System.Drawing.Size(96, 20);
			this.comboBox_RightAxis.TabIndex = 6;
			this.comboBox_RightAxis.SelectedIndexChanged += new System.EventHandler(this.comboBox_RightAxis_SelectedIndexChanged);
			// 
			// chart
			// 
			this.chart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.chart.Aspect.View3D = false;
			this.chart.Axes.Bottom.AxisPen.Visible = false;
			this.chart.Axes.Bottom.AxisPen.Width = 0;
			this.chart.Axes.Bottom.Labels.ValueFormat = "#,##0.0";
			this.chart.Axes.Bottom.MinorTicks.Visible = false;
			this.chart.Axes.Bottom.Ticks.Visible = false;
			this.chart.Axes.Bottom.Title.Caption = "거리(팔당댐 : 0 km)";
			this.chart.Axes.Bottom.Title.Lines = new string[] {
        "거리(팔당댐 : 0 km)"};
			this.chart.Axes.Left.AxisPen.Width = 0;
			this.chart.Axes.Left.Labels.RoundFirstLabel = false;
			this.chart.Axes.Left.Labels.ValueFormat = "#,##0";
			this.chart.Axes.Left.MinorTicks.Length = 0;
			this.chart.Axes.Left.MinorTicks.Visible = false;
			this.chart.Axes.Left.Ticks.Visible = false;
			this.chart.Axes.Left.Title.Caption = "수위(El.m)";
			this.chart.Axes.Left.Title.Lines = new string[] {
        "수위(El.m)"};
			this.chart.Axes.Left.Title.Visible = false;
			this.chart.Axes.Right.AxisPen.Visible = false;
			this.chart.Axes.Right.Grid.Visible = false;
			this.chart.Axes.Right.Labels.RoundFirstLabel = false;
			this.chart.Axes.Right.Labels.ValueFormat = "#,##0";
			this.chart.Axes.Right.MinorTicks.Length = 0;
			this.chart.Axes.Right.MinorTicks.Visible = false;
			this.chart.Axes.Right.Ticks.Visible = false;
			this.chart.Axes.Right.TicksInner.Visible = false;
			this.chart.Axes.Right.Title.Caption = "유량(㎥/s)";
			this.chart.Axes.Right.Title.Lines = new string[] {
        "유량(㎥/s)"};
			this.chart.Axes.Right.Title.Visible = false;
			this.chart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(252)))));
			this.chart.ChartLineFormat = "0.0";
			this.chart.Cursor = System.Windows.Forms.Cursors.Default;
			this.chart.Header.Lines = new string[] {
        "종단도"};
			this.chart.HorizontalLineAxis = this.chart.Axes.Left;
			this.chart.IsSeriesValueChange = false;
			this.chart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
			this.chart.Legend.CheckBoxes = true;
			this.chart.Legend.FontSeriesColor = true;
			this.chart.Legend.Shadow.Visible = false;
			this.chart.Legend.Symbol.Visible = false;
			this.chart.Legend.Transparent = true;
			this.chart.Location = new System.Drawing.Point(4, 4);
			this.chart.Name = "chart";
			this.chart.Panel.Brush.Color = System.Drawing.Color.White;
			this.chart.Panel.MarginBottom = 5;
			this.chart.Series.AddRange(new Steema.TeeChart.Styles.Series[] {
						this.Line4,
						this.Line5,
						this.Line6,
						this.Points1,
						this.Points3,
						this.Points4,
						this.Points5,
						this.Line1,
						this.Line2,
						this.Line3,
						this.Points2,
						this.fastLine1});
			this.chart.Size = new System.Drawing.Size(1054, 380);
			this.chart.TabIndex = 0;
			this.chart.Title = "종단도";
			this.chart.UseXValueDateTime = false;
			this.chart.CreatedString += new DRARODOR.Component.ChartCreatedStringHandler(this.chart_CreatedString);
			// 
			// Line4
			// 
			this.Line4.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.Line4.Brush.Gradient.Transparency = ((byte)(100));
			this.Line4.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.Line4.LinePen.Width = 2;
			this.Line4.Title = "좌측제방고";
			// 
			// Line5
			// 
			this.Line5.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.Line5.Brush.Gradient.Transparency = ((byte)(100));
			this.Line5.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.Line5.LinePen.Width = 2;
			this.Line5.Title = "우측제방고";
			// 
			// Line6
			// 
			this.Line6.Brush.Color = System.Drawing.Color.Red;
			this.Line6.Brush.Gradient.Transparency = ((byte)(100));
			this.Line6.Title = "홍수위";
			// 
			// Points1
			// 
			this.Points1.Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.Points1.Pointer.Brush.Gradient.Transparency = ((byte)(100));
			this.Points1.Pointer.HorizSize = 3;
			this.Points1.Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.Points1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Triangle;
			this.Points1.Pointer.VertSize = 3;
			this.Points1.Title = "관측수위";
			// 
			// Points3
			// 
			this.Points3.Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.Points3.Pointer.Brush.Gradient.Transparency = ((byte)(100));
			this.Points3.Pointer.HorizSize = 3;
			this.Points3.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
			this.Points3.Pointer.VertSize = 3;
			this.Points3.Title = "주의보";
			// 
			// Points4
			// 
			this.Points4.Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			this.Points4.Pointer.Brush.Gradient.Transparency = ((byte)(100));
			this.Points4.Pointer.HorizSize = 3;
			this.Points4.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
			this.Points4.Pointer.VertSize = 3;
			this.Points4.Title = "경보수위";
			// 
			// Points5
			// 
			this.Points5.Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.Points5.Pointer.Brush.Gradient.Transparency = ((byte)(100));
			this.Points5.Pointer.HorizSize = 3;
			this.Points5.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
			this.Points5.Pointer.VertSize = 3;
			this.Points5.Title = "계획홍수위";
			// 
			// Line1
			// 
			this.Line1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.Line1.Brush.Gradient.Transparency = ((byte)(100));
			this.Line1.Title = "최심하상고";
			// 
			// Line2
			// 
			this.Line2.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
			this.Line2.Brush.Gradient.Transparency = ((byte)(100));
			this.Line2.LinePen.Width = 2;
			this.Line2.Title = "수위";
			// 
			// Line3
			// 
			this.Line3.Brush.Color = System.Drawing.Color.Green;
			this.Line3.Brush.Gradient.Transparency = ((byte)(100));
			this.Line3.LinePen.Width = 2;
			this.Line3.Title = "유량";
			this.Line3.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
			// 
			// Points2
			// 
			this.Points2.Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.Points2.Pointer.Brush.Gradient.Transparency = ((byte)(100));
			this.Points2.Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.Points2.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Diamond;
			this.Points2.Title = "관측유량";
			this.Points2.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
			// 
			// fastLine1
			// 
			this.fastLine1.LinePen.Color = System.Drawing.Color.Blue;
			this.fastLine1.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dot;
			this.fastLine1.LinePen.Width = 2;
			this.fastLine1.Title = "최고수위";
			// 
			// Label2
			// 
			this.Label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Label2.AutoSize = true;
			this.Label2.ForeColor = System.Drawing.Color.Sienna;
			this.Label2.Location = new System.Drawing.Point(192, 398);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(41, 12);
			this.Label2.TabIndex = 2;
			this.Label2.Text = "시각 : ";
			// 
			// comboBox_SectionType
			// 
			this.comboBox_SectionType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboBox_SectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SectionType.Items.AddRange(new object[] {
            "실측 단면",
            "계산 단면"});
			this.comboBox_SectionType.Location = new System.Drawing.Point(84, 394);
			this.comboBox_SectionType.Name = "comboBox_SectionType";
			this.comboBox_SectionType.Size = new System.Drawing.Size(96, 20);
			this.comboBox_SectionType.TabIndex = 3;
			this.comboBox_SectionType.SelectedIndexChanged += new System.EventHandler(this.comboBox_SectionType_SelectedIndexChanged);
			// 
			// Label1
			// 
			this.Label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Label1.AutoSize = true;
			this.Label1.ForeColor = System.Drawing.Color.Sienna;
			this.Label1.Location = new System.Drawing.Point(12, 398);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(65, 12);
			this.Label1.TabIndex = 2;
			this.Label1.Text = "하상단면 : ";
			// 
			// comboBox_Time
			// 
			this.comboBox_Time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.comboBox_Time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Time.Location = new System.Drawing.Point(236, 394);
			this.comboBox_Time.Name = "comboBox_Time";
			this.comboBox_Time.Size = new System.Drawing.Size(208, 20);
			this.comboBox_Time.TabIndex = 9;
			this.comboBox_Time.SelectedIndexChanged += new System.EventHandler(this.comboBox_Time_SelectedIndexChanged);
			// 
			// sheet
			// 
			this.sheet.About = "2.5.2007.2005";
			this.sheet.AccessibleDescription = "sheet, Sheet1, Row 0, Column 0, ";
			this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
			this.sheet.HorizontalScrollBarHeight = 20;
			this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.sheet.Location = new System.Drawing.Point(4, 32);
			this.sheet.Name = "sheet";
			this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
			this.sheet.Size = new System.Drawing.Size(964, 384);
			this.sheet.TabIndex = 0;
			tipAppearance2.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			tipAppearance2.ForeColor = System.Drawing.SystemColors.InfoText;
			this.sheet.TextTipAppearance = tipAppearance2;
			this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.sheet.VerticalScrollBarWidth = 20;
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
			this.sheet_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheet_Sheet1.Columns.Default.Resizable = false;
			this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
			this.sheet_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.DefaultStyle.Locked = false;
			this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.sheet_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Sheet1.LockBackColor = System.Drawing.Color.Gainsboro;
			this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.sheet_Sheet1.RowHeader.Columns.Get(0).Width = 60F;
			this.sheet_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
			this.sheet_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.RowHeader.DefaultStyle.Locked = false;
			this.sheet_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheet_Sheet1.RowHeader.Rows.Default.Resizable = false;
			this.sheet_Sheet1.Rows.Default.Resizable = false;
			this.sheet_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
			this.sheet_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.SheetCornerStyle.Locked = false;
			this.sheet_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.sheet.SetActiveViewport(1, 1);
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.Controls.Add(this.tabPage_Graph);
			this.tabControl.Controls.Add(this.tabPage_Table);
			this.tabControl.ImageList = this.imageList1;
			this.tabControl.Location = new System.Drawing.Point(0, -1);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(1070, 452);
			this.tabControl.TabIndex = 7;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// tabPage_Table
			// 
			this.tabPage_Table.Controls.Add(this.comboBox_DataType);
			this.tabPage_Table.Controls.Add(this.sheet);
			this.tabPage_Table.ImageIndex = 1;
			this.tabPage_Table.Location = new System.Drawing.Point(4, 23);
			this.tabPage_Table.Name = "tabPage_Table";
			this.tabPage_Table.Size = new System.Drawing.Size(1062, 425);
			this.tabPage_Table.TabIndex = 1;
			this.tabPage_Table.Text = "테이블";
			this.tabPage_Table.ToolTipText = "테이블을 보입니다.";
			// 
			// comboBox_DataType
			// 
			this.comboBox_DataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DataType.Items.AddRange(new object[] {
            "수위(El.m)",
            "유량(㎥/s)",
            "유속(m/sec)"});
			this.comboBox_DataType.Location = new System.Drawing.Point(8, 6);
			this.comboBox_DataType.Name = "comboBox_DataType";
			this.comboBox_DataType.Size = new System.Drawing.Size(144, 20);
			this.comboBox_DataType.TabIndex = 1;
			this.comboBox_DataType.SelectedIndexChanged += new System.EventHandler(this.comboBox_DataType_SelectedIndexChanged);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// VerticalGraph
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1070, 450);
			this.Controls.Add(this.tabControl);
			this.Name = "VerticalGraph";
			this.Text = "종단도 결과보기";
			this.tabPage_Graph.ResumeLayout(false);
			this.tabPage_Graph.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabPage_Table.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
