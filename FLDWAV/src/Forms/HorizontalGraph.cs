/*
 * Shows time series for one river section as a chart and a table. DataBinding builds a DataTable
 * whose column layout depends on whether the section is a primary point. The sheet and the first
 * two chart series read that table, the series by column name. The two combo box handlers then
 * switch which column each series plots, redraw the threshold lines and recompute the axes. For a
 * primary point with observed data, two extra series sit at indexes 2 and 3 and are filled point
 * by point, so the handlers test Series.Count == 4 before touching them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using COSFIM.Controls;
using COSFIM.Shared;

using DRARODOR.Configuration;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;
using DRARODOR.Data;
using static DRARODOR.Win32;
using static DRARODOR.Util;
using DRARODOR.COSFIM;

using COSFIM.Model;



using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;


using FLDWAV.Data;
using FLDWAV.Core.Properties;
using DRARODOR.IO;

using Steema.TeeChart.Styles;
using DRARODOR.Component;
using Steema.TeeChart.Tools;
using DataRow = System.Data.DataRow;

namespace FLDWAV.Forms {
	internal partial class HorizontalGraph : BaseGraph {
		/// <summary>
		/// Images are added graph then table, matching the ImageIndex 0 and 1 that the designer
		/// gives the two tab pages.
		/// </summary>
		public HorizontalGraph() {
			InitializeComponent();

			imageList1.Images.Add(Resources.graph);
			imageList1.Images.Add(Resources.table);

			chart.Tools.Add(new MarksTip());

			this.sheet.ActiveSheet.RowHeaderVisible = false;
			// Freezing column 0 keeps the time column in view while the value columns scroll.
			this.sheet.ActiveSheet.FrozenColumnCount = 1;
		}

		/// <summary>
		/// Null when the section is not a primary point; the combo handlers then draw no threshold
		/// lines.
		/// </summary>
		private PrimaryPoint point;

		public override void DataBinding(River river, int sectionNumber) {
			base.DataBinding(river, sectionNumber);

			// Resetting to the two designer series drops any observed series left from an earlier
			// binding, so the next ones land again at indexes 2 and 3.
			chart.Series.Clear();

			chart.Series.Add(FastLine1);
			chart.Series.Add(FastLine2);

			// Data binding & set form title.
			//
			river.ReadResult();

			DataTable table = new DataTable();
			table.Columns.Add("월일시분", typeof(DateTime));

			chart.Horizontal.Clear();
			chart.Vertical.Clear();
			chart.AddStaticLine("현재일시", river.Current.ToOADate(), Color.Coral, StaticLineMode.Vertical);

			point = river.PrimaryPointList[sectionNumber];
			// Without a primary point there is no reference surface, so the EL.m and m columns get
			// the same value and the unit selector is hidden.
			if (point == null) {
				this.Title = string.Format("{0} 지점 {1} 횡단도", river.Name, sectionNumber.ToString());
				this.comboBox_m.Visible = false;

				table.Columns.Add("수위(EL.m)", typeof(double));
				table.Columns.Add("수위(m)", typeof(double));
				table.Columns.Add("유량(㎥/s)", typeof(double));
				table.Columns.Add("유속(m/s)", typeof(double));
			} else {
				this.Title = string.Format("{0} 지점 {1} 횡단도", river.Name, point.Name);

				chart.AddStaticLine("주의보(EL.m)", point.WarningElevation, ConstColor.WarningElevation, StaticLineMode.Horizon);
				chart.AddStaticLine("경보 수위(EL.m)", point.AlramElevation, ConstColor.AlramElevation, StaticLineMode.Horizon);
				chart.AddStaticLine("계획홍수위(EL.m)", point.PlanElevation, ConstColor.PlanElevation, StaticLineMode.Horizon);

				// Column order matters: the loop below writes rows by position, so 1–2 are
				// observed level, 3–4 computed level, 5 observed flux, 6 flux, 7 velocity.
				table.Columns.Add("관측수위(EL.m)", typeof(double));
				table.Columns.Add("관측수위(m)", typeof(double));
				table.Columns.Add("수위(EL.m)", typeof(double));
				table.Columns.Add("수위(m)", typeof(double));
				table.Columns.Add("관측유량(㎥/s)", typeof(double));
				table.Columns.Add("유량(㎥/s)", typeof(double));
				table.Columns.Add("유속(m/s)", typeof(double));

				// These become chart[2] and chart[3], filled in the loop below.
				if (river.FLDData != null) {
					FastLine fastLineA = new FastLine();
					fastLineA.Title = "관측수위";
					fastLineA.Color = ConstColor.WaterLevel;
					fastLineA.LinePen.Width = 2;

					FastLine fastLineB = new FastLine();
					fastLineB.Title = "관측유량";
					fastLineB.VertAxis = VerticalAxis.Right;
					fastLineB.Color = Color.Red;
					fastLineB.LinePen.Width = 2;

					chart.Series.Add(fastLineA);
					chart.Series.Add(fastLineB);
				}
			}

			// Stops at ReadDataCount or at the end of OWLData, whichever comes first.
			for (int i = 0; i < river.ReadDataCount; i++) {
				if (river.OWLData.Count < i + 1)
					break;
				DataRow row = table.NewRow();

				// For example, a TimeUnit of 10 and i = 3 give Start plus 30 minutes.
				DateTime time = river.Start.AddMinutes(river.TimeUnit * i);

				if (point == null) {
					row[0] = time;
					// sectionNumber is 1-based, so section 5 reads element 4 of each time row.
					row[1] = river.OWLData[i][sectionNumber - 1];
					row[2] = river.OWLData[i][sectionNumber - 1];
					row[3] = river.OQTData[i][sectionNumber - 1];
					row[4] = river.OVTData[i][sectionNumber - 1];
				} else {
					row[0] = time;

					if (river.FLDData != null) {
						// Each FLDData row holds three values per primary point. For index 2,
						// element 6 goes to observed level in m, element 7 to observed EL.m and
						// element 8 to observed flux.
						var index = river.PrimaryPointList.GetIndex(sectionNumber);
						if (river.FLDData.Count > i) {
							// Set fld data.
							row[1] = river.FLDData[i][index * 3 + 1];
							row[2] = river.FLDData[i][index * 3 + 0];
							row[5] = river.FLDData[i][index * 3 + 2];

							// Set fld chart data
							chart[2].Add(time, (double)row[1]);
							// When FLDData has fewer rows than the loop, the later rows keep
							// DBNull in the observed columns and add no chart points.
							chart[3].Add(time, (double)row[5]);
						}
					}

					// Set owl data.
					row[3] = river.OWLData[i][sectionNumber - 1];
					// Depth in m is elevation minus the point's WaterSurfaceElevation; for example
					// 25.4 − 20.0 gives 5.4.
					row[4] = river.OWLData[i][sectionNumber - 1] - point.WaterSurfaceElevation;
					row[6] = river.OQTData[i][sectionNumber - 1];
					row[7] = river.OVTData[i][sectionNumber - 1];
				}

				// Data row insert.
				table.Rows.Add(row);
			}

			// Table data set.
			this.sheet.DataSource = table;
			// Runs after DataSource is assigned, because the sheet's columns come from the table.
			SheetSetting();

			// 1. Chart data set.
			if (chart.IsAxisFix) {
				LeftAxis.SetData(chart.Axes.Left);
				RightAxis.SetData(chart.Axes.Right);
			}

			// 2. Water level data set.
			chart[0].DataSource = table;
			chart[0].XValues.DataMember = "월일시분";
			chart[0].YValues.DataMember = "수위(EL.m)";

			// 3. Flux data set.
			chart[1].DataSource = table;
			chart[1].XValues.DataMember = "월일시분";
			chart[1].YValues.DataMember = "유량(㎥/s)";

			// On the first binding both indexes move from -1 to 0, so both handlers run and set
			// titles, formats and threshold lines.
			comboBox.SelectedIndex = 0;
			comboBox_m.SelectedIndex = 0;

			// Case 2. Axis min value box data set.
			chart.Axes.Bottom.Automatic = false;
			chart.Axes.Bottom.Minimum = river.Start.ToOADate();
			// The bottom axis spans the whole read period; for example, 144 steps of 10 minutes
			// cover 24 hours from Start.
			chart.Axes.Bottom.Maximum = river.Start.AddMinutes(river.TimeUnit * river.ReadDataCount).ToOADate();

			if (chart.IsAxisFix) {
				LeftAxis.GetData(chart.Axes.Left);
				RightAxis.GetData(chart.Axes.Right);
			} else {
				var wla = new WaterLevelAxisManager(chart.Horizontal);
				wla.Calc(chart.Axes.Left);

				var fa = new FluxAxisManager();
				fa.Calc(chart.Axes.Right);
			}
		}

		/// <summary>
		/// Value columns get 3 decimals when their label holds a flux or velocity unit and 2
		/// otherwise. Column 0 holds the time: it is locked, shaded and shown as date and minute.
		/// </summary>
		private void SheetSetting() {
			for (int i = 1; i < sheet.ActiveSheet.ColumnCount; i++) {
				var col = sheet.ActiveSheet.Columns[i];
				col.HorizontalAlignment = CellHorizontalAlignment.Center;
				col.VerticalAlignment = CellVerticalAlignment.Center;
				col.Width = 100F;

				
				var cell = new NumberCellType();
				if (col.Label.IndexOf("㎥/s") > -1 | col.Label.IndexOf("m/s") > -1) {
					cell.DecimalPlaces = 3;
					col.CellType = cell;
				} else {
					cell.DecimalPlaces = 2;
					col.CellType = cell;
				}
			}

			var column = sheet.ActiveSheet.Columns[0];
			column.HorizontalAlignment = CellHorizontalAlignment.Center;
			column.VerticalAlignment = CellVerticalAlignment.Center;
			column.Width = 130F;
			column.Locked = true;
			column.ForeColor = Color.White;
			column.BackColor = Color.DimGray;
			
			var time = new DateTimeCellType();
			time.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
			time.UserDefinedFormat = "yyyy-MM-dd HH:mm";
			column.CellType = time;
		}

		private void comboBox_SelectedIndexChanged(object sender, EventArgs e) {
			// The selected item text is used as a table column name, so it switches series 1
			// between the flux and velocity columns.
			chart[1].YValues.DataMember = comboBox.SelectedItem.ToString();
			chart.Axes.Right.Title.Caption = chart[1].YValues.DataMember;
			chart[1].Title = chart.Axes.Right.Title.Caption;
			// Flux labels are whole numbers and velocity labels keep two decimals.
			chart.Axes.Right.Labels.ValueFormat = comboBox.SelectedIndex == 0 ? "0" : "0.00";

			// There is no observed velocity, so the observed flux series is shown only while flux
			// is selected.
			if (this.chart.Series.Count == 4)
				chart[chart.Series.Count - 1].Visible = comboBox.SelectedIndex == 0;

			if (chart.IsAxisFix) {
				RightAxis.GetData(chart.Axes.Right);
			} else {
				FluxAxisManager fa = new FluxAxisManager();
				fa.Calc(chart.Axes.Right);
			}
		}

		private void comboBox_m_SelectedIndexChanged(object sender, EventArgs e) {
			// Clears the threshold lines so they can be redrawn in the chosen unit.
			chart.ClearStaticLines(StaticLineMode.Horizon);

			chart[0].YValues.DataMember = comboBox_m.SelectedItem.ToString();
			chart.Axes.Left.Title.Caption = chart[0].YValues.DataMember;
			chart[0].Title = chart.Axes.Left.Title.Caption;

			if (chart.Series.Count == 4) {
				var count = chart[2].Count;
				chart[2].Clear();
				var table = (sheet.DataSource as DataTable);
				// Observed series points are not bound, so they are rebuilt from table column 1
				// (EL.m) or 2 (m). The first count rows match them because both were added from
				// row 0 in the same order.
				int index = comboBox_m.SelectedIndex == 0 ? 1 : 2;
				for (int i = 0; i < count; i++)
					chart[2].Add(Convert.ToDateTime(table.Rows[i][0]), Convert.ToDouble(table.Rows[i][index]));
			}

			if (this.point != null) {
				if (comboBox_m.SelectedIndex == 0) {
					chart.AddStaticLine("주의보(EL.m)", point.WarningElevation, ConstColor.WarningElevation, StaticLineMode.Horizon);
					chart.AddStaticLine("경보 수위(EL.m)", point.AlramElevation, ConstColor.AlramElevation, StaticLineMode.Horizon);
					chart.AddStaticLine("계획홍수위(EL.m)", point.PlanElevation, ConstColor.PlanElevation, StaticLineMode.Horizon);
				}
				else
				{
					// The same offset as the m columns: a warning level of 30.0 over a surface of
					// 20.0 is drawn at 10.0.
					chart.AddStaticLine("주의보(m)", point.WarningElevation - point.WaterSurfaceElevation, ConstColor.WarningElevation, StaticLineMode.Horizon);
					chart.AddStaticLine("경보 수위(m)", point.AlramElevation - point.WaterSurfaceElevation, ConstColor.AlramElevation, StaticLineMode.Horizon);
					chart.AddStaticLine("계획홍수위(m)", point.PlanElevation - point.WaterSurfaceElevation, ConstColor.PlanElevation, StaticLineMode.Horizon);
				}
			}

			if (chart.IsAxisFix) {
				LeftAxis.GetData(chart.Axes.Left);
			} else {
				WaterLevelAxisManager wla = new WaterLevelAxisManager(chart.Horizontal);
				wla.Calc(chart.Axes.Left);
			}
		}

		/// <summary>
		/// Builds the tooltip by turning the cursor's pixel position into axis values. Left and
		/// right both use the same Y pixel, so the text gives both scales at the cursor's height.
		/// </summary>
		private void chart_CreatedString(object sender, CreateStringEventArgs e) {
			StringBuilder time = new StringBuilder(256);

			time.Append(chart.Axes.Bottom.Title.Caption);
			time.Append(" : ");
			time.AppendLine(DateTime.FromOADate(chart.Axes.Bottom.CalcPosPoint(e.Point.X)).ToString("yyyy-MM-dd HH:mm"));

			time.Append(chart.Axes.Left.Title.Caption);
			time.Append(" : ");
			time.AppendLine(chart.Axes.Left.CalcPosPoint(e.Point.Y).ToString("0.00"));

			time.Append(chart.Axes.Right.Title.Caption);
			time.Append(" : ");
			time.Append(chart.Axes.Right.CalcPosPoint(e.Point.Y).ToString("0.00"));

			e.Text = time.ToString();
		}
		/// <summary>
		/// Sets the title on both the form and the chart.
		/// </summary>
		protected override string Title {
			set {
				base.Title = value;
				this.chart.Title = value;
			}
		}
	}
}
