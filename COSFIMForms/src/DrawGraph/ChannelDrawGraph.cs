/*
 * Builds the table and chart series for one channel. CreateDataTable reads rainfall from the CHA-Q
 * output and inflow and outflow from the CHANN1 output, with both files chosen by the same index.
 * It stamps each row from the start date in steps of the option data's time unit. The river is
 * passed to the base as null, so only the option data and start time are used.
 */
using System;
using COSFIM.Data;
using DRARODOR.Data;
using System.Data;
using COSFIM.IO;
using System.IO;
using DRARODOR.Component;
using Steema.TeeChart.Styles;
using Steema.TeeChart;
using System.Drawing;
using DRARODOR.COSFIM;
using DataRow = System.Data.DataRow;

namespace COSFIM.Forms.DrawGraph
{
    class ChannelDrawGraph : BaseDrawGraph
    {
        OptionData data;

        public ChannelDrawGraph(OptionData data, SimpleDateTime startTime)
            : base(null, startTime)
        {
            this.data = data;
        }

        public override void ChartAddSeries(string name, RainfallChart chart)
        {
            chart.VolumeSeriesCreate("관측우량", Color.DarkCyan);
            chart.VolumeSeriesCreate("유효우량", Color.Brown);
            chart.UseXValueDateTime = true;

            chart.LineSeriesCreate("유입량", Color.Green, VerticalAxis.Right);
            chart.LineSeriesCreate("유출량", Color.Fuchsia, VerticalAxis.Right);

            // Every series, including the two flow lines just created on the right axis, is moved
            // to the left axis. The right axis is then hidden with an empty title.
            foreach (Series series in chart.Series)
            {
                series.VertAxis = VerticalAxis.Left;
            }

            chart.Axes.Left.Title.Caption = "유량(㎥/s)";
            chart.Axes.Right.Title.Caption = string.Empty;
            chart.Axes.Right.Visible = false;
            chart[0].CustomVertAxis = chart.Axes.Custom[0];
            chart[1].CustomVertAxis = chart.Axes.Custom[0];
        }

        public override DataTable CreateDataTable(string name, int dssIndex)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("월일시분", typeof(DateTime));
            dt.Columns.Add("관측우량(mm)", typeof(double));
            dt.Columns.Add("유효우량(mm)", typeof(double));
            dt.Columns.Add("유입량(㎥/s)", typeof(double));
            dt.Columns.Add("유출량(㎥/s)", typeof(double));

            BaseReader basereader;

            
            String fileName = null;
            // Index 0 reads the plain file name, and any other index adds a two-digit suffix, so
            // index 3 reads CHA-Q_03.OUT.
            if (dssIndex == 0)
            {
                fileName = data.FileHeadPath + "CHA-Q.OUT";
            }
            else
            {
                fileName = String.Format("{0}CHA-Q_{1}.OUT", data.FileHeadPath, dssIndex.ToString("00"));
            }
            // A missing file yields null rather than an empty table, and the CHANN1 file below is
            // checked the same way.
            if (!File.Exists(fileName)) return null;
            basereader = new CHA_QReader(fileName);
            DRARODOR.COSFIM.DataSet dataSet = basereader.DataSet;

            //FileReader
            if (dssIndex == 0)
            {
                fileName = data.FileHeadPath + "CHANN1.OU";
            }
            else
            {
                fileName = String.Format("{0}CHANN1_{1}.OU", data.FileHeadPath, dssIndex.ToString("00"));
            }
            if (!File.Exists(fileName)) return null;
            basereader = new OuReader(fileName);

            DataRow dr = null;
            int timeUnit = data.TimeUnit;
            // name must parse as a 1-based channel number, or int.Parse throws. ichan1 is the
            // zero-based index into the CHA-Q channel list.
            int ichan = int.Parse(name);
            int ichan1 = ichan - 1;

            // The row count comes from the CHANN1 reader's first block, and the CHA-Q data is
            // indexed with the same step.
            for (int i = 0; i < basereader[0].Count; i++)
            {
                dr = dt.NewRow();
                // With a time unit of 10, row 6 is stamped 60 minutes after the start date.
                dr[0] = StartTime.Date.AddMinutes(timeUnit * i);
                // The CHA-Q values run three per time step, and the first two fill the rainfall
                // columns, so step 2 reads positions 6 and 7.
                int j = i * 3;

                dr[1] = dataSet[0][ichan1][j];
                dr[2] = dataSet[0][ichan1][j + 1];
                // Each CHANN1 row holds two values per channel, inflow then outflow, so channel 3
                // reads columns 4 and 5.
                dr[3] = basereader[0][i][ichan * 2 - 2];
                dr[4] = basereader[0][i][ichan * 2 - 1];

                dt.Rows.Add(dr);
            }

            return dt;
            
        }
    }
}
