/*
 * Builds a small-basin chart and its data table. ChartAddSeries creates two rainfall volume series
 * and an inflow line series. CreateDataTable reads a SUB-Q output file from the workspace folder
 * for the option data's file code. It turns each run of three values into one row, timed from the
 * start date in steps of the option data's time unit.
 */
using System;

using DRARODOR.Component;
using DRARODOR.Data;
using DRARODOR.COSFIM;

using COSFIM.Data;
using COSFIM.IO;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using System.Data;
using System.IO;
using DataRow = System.Data.DataRow;


namespace COSFIM.Forms.DrawGraph
{
    class SmallBasinDrawGraph : BaseDrawGraph
    {
        OptionData data;
        public SmallBasinDrawGraph(OptionData data, SimpleDateTime startTime) : base(null, startTime)
        {
            this.data = data;
        }

        public override void ChartAddSeries(string name, RainfallChart chart)
        {
            chart.VolumeSeriesCreate("관측우량", System.Drawing.Color.DarkCyan);
            chart.VolumeSeriesCreate("우효우량", System.Drawing.Color.Brown);
            chart.UseXValueDateTime = true;
            chart.LineSeriesCreate("유입량", System.Drawing.Color.Green, VerticalAxis.Right);

            // Starting at 1 skips the first series, so every later series goes to the left axis,
            // including the inflow line that was created on the right axis.
            for (int i = 1; i < chart.Series.Count; i++)
            {
                chart.Series[i].VertAxis = VerticalAxis.Left;
            }

            chart.Axes.Left.Title.Caption = "유량(㎥/s)";
            chart.Axes.Right.Visible = false;
            // Only the second series is tied to the first custom vertical axis, which must already
            // exist on the chart.
            chart[1].CustomVertAxis = chart.Axes.Custom[0];
        }

        public override DataTable CreateDataTable(string name, int dssIndex)
        {
            DataTable table = new DataTable();
            table.Columns.Add("월일시분", typeof(DateTime));
            table.Columns.Add("관측우량(mm)", typeof(double));
            table.Columns.Add("유효우량(mm)", typeof(double));
            table.Columns.Add("유입량(㎥/s)", typeof(double));

            BaseReader reader = null;
            string path = null;
            
            // Index 0 reads the unsuffixed file; any other index adds a two-digit suffix, so 3
            // reads "SUB-Q_03.OUT".
            if(dssIndex==0)
            {
                path = $@"C:\COSFIM\WRKSPACE\{data.FileCode}SUB-Q.OUT";
            }
            else
            {
                path = $@"C:\COSFIM\WRKSPACE\{data.FileCode}SUB-Q_{dssIndex.ToString("00")}.OUT";
            }
            
            // A missing file gives the caller a null table instead of an empty one.
            if (!File.Exists(path)) return null;

            reader = new SUB_QReader(path);
            
            DataRow row = null;
            int timeUnit = data.TimeUnit;
            // The series name is a 1-based number, so "1" selects reader series 0; a non-numeric
            // name makes int.Parse throw.
            int i_name = int.Parse(name) - 1;
            
            // The row count comes from the first series, at three values per row, so 30 values
            // give 10 rows; the selected series is read at the same offsets.
            for (int i = 0; i < reader[0][0].Count / 3; i++)
            {
                row = table.NewRow();
                // With a time unit of 60 and i = 2, the row time is 120 minutes after the start
                // date.
                row[0] = StartTime.Date.AddMinutes(timeUnit * i);
                var index = i * 3;
                row[1] = reader[0][i_name][index];
                row[2] = reader[0][i_name][index + 1];
                row[3] = reader[0][i_name][index + 2];

                table.Rows.Add(row);
            }

            return table;
        }
    }
}
