/*
 * Window that plots one flow series. Setting DataSource rebuilds the chart from a two-column table
 * (time, value), rescales the left axis and shows the form. DateTimeFormat changes how the
 * bottom-axis labels are written.
 */
using System;
using System.Windows.Forms;
using System.Data;

using COSFIM.Forms;
using COSFIM.Controls;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace COSFIM.Forms
{
	/// <summary>
	/// FluxChartForm
	/// 유량자료
	/// </summary>
	partial class FluxChartForm : DRARODOR.Forms.BaseForm, IDataChartForm
	{
		#region Constructors.
		/// <summary>
		/// 생성자.
		/// </summary>
		public FluxChartForm()
		{
			InitializeComponent();
		}
		#endregion

		#region Methods.
		public DataTable DataSource
		{
			set
			{
				// Repainting is switched off while series and points are replaced and turned back
				// on once all points are added.
				chart.AutoRepaint = false;
				chart.Series.Clear();
				FastLine line = new FastLine();
				line.Title = "유량";
				line.Color = System.Drawing.Color.Red;
				line.LinePen.Width = 2;
				line.VertAxis = VerticalAxis.Left;
				chart.Title = value.TableName;
				this.Text = value.TableName + " 유량자료";
				chart.Series.Add(line);
				
				foreach(DataRow row in value.Rows)
				{
					DateTime time;
					double fluxValue;
					// Rows whose first cell is not a date or whose second cell is not a number are
					// skipped rather than plotted.
					if(DateTime.TryParse(row[0].ToString(), out time) && 
						double.TryParse(row[1].ToString(), out fluxValue))
					{
						chart[0].Add(time, fluxValue);
					}
				}

        // The left axis is scaled only after all points are in the series, so its range reflects
        // the complete data.
        FluxAxisManager manager = new FluxAxisManager();
				manager.Calc(chart.Axes.Left);

				chart.AutoRepaint = true;
				// Setting the property also displays the form, so assigning data is enough to open
				// the window.
				base.Show();
			}
		}

		public String DateTimeFormat
		{
			set
			{
				chart.Axes.Bottom.Labels.DateTimeFormat = value;
				chart.Axes.Bottom.Labels.ValueFormat = value;
			}
		}
		#endregion
	}
}
