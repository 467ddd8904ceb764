/*
 * Builds a time-indexed table for one gauge and configures a rainfall chart to display it. The
 * table combines observed and effective rainfall from a CHA-Q output file with flow and water
 * level from a GSB file, both chosen by FileCode and scenario index. The gauge is located by name:
 * in the GSB list for the flow and level block, and through the BLC file for the rainfall channel.
 * If a file or lookup fails, the method returns null. The chart gets rainfall bars, flow lines on
 * the right axis, level lines on the left axis, and threshold lines from the BLC file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using COSFIM.Controls;
using COSFIM.Model;
using DRARODOR.Component;
using COSFIM.IO;
using COSFIM.Data;
using DRARODOR.Data;
using System.IO;
using DRARODOR.COSFIM;
using DataRow = System.Data.DataRow;

namespace COSFIM.Forms.DrawGraph
{
    class OBSWLDrawGraph : BaseDrawGraph
    {
        private OptionData data;

        /// <summary>
        /// The base receives null for its river. Only the option data and the start time are kept.
        /// </summary>
        public OBSWLDrawGraph(OptionData data, SimpleDateTime startTime)
            : base(null, startTime)
        {
            this.data = data;
        }

        public override void ChartAddSeries(string name, RainfallChart chart)
        {
            chart.VolumeSeriesCreate("관측우량", Color.DarkCyan);
            chart.VolumeSeriesCreate("유효우량", Color.Brown);

            chart.UseXValueDateTime = true;
            chart.Axes.Left.Title.Caption = "수위(m)";

            // Flows are plotted against the right vertical axis; the water-level series that
            // follow use the default axis.
            chart.LineSeriesCreate("관측유량", Color.Red, Steema.TeeChart.Styles.VerticalAxis.Right);
            chart.LineSeriesCreate("계산유량", Color.Green, Steema.TeeChart.Styles.VerticalAxis.Right);

            chart.LineSeriesCreate("관측수위", ConstColor.WaterLevel);
            chart.LineSeriesCreate("계산수위", Color.Blue);

            AddOBSWLStaticLine(name, chart);
        }

        public override DataTable CreateDataTable(string name, int dssIndex)
        {
            DataTable table = new DataTable();

            table.Columns.Add("월일시분", typeof(DateTime));
            table.Columns.Add("관측우량(mm)", typeof(double));
            table.Columns.Add("유효우량(mm)", typeof(double));
            table.Columns.Add("관측유량(㎥/s)", typeof(double));
            table.Columns.Add("계산유량(㎥/s)", typeof(double));
            table.Columns.Add("관측수위(m)", typeof(double));
            table.Columns.Add("계산수위(m)", typeof(double));

            BaseReader reader = null;

            // Index 0 reads "{code}CHA-Q.OUT". Index 5 reads "{code}CHA-Q_05.OUT", formatted as
            // two digits.
            string path = (dssIndex == 0) ? string.Format("{0}{1}CHA-Q.OUT", @"C:\COSFIM\WRKSPACE\", data.FileCode)
                : string.Format("{0}{1}CHA-Q_{2}.OUT", @"C:\COSFIM\WRKSPACE\", data.FileCode, (dssIndex).ToString("00"));
            if (!File.Exists(path))
                return null;

            reader = new CHA_QReader(path);
            DRARODOR.COSFIM.DataSet ds = reader.DataSet;

            // The GSB file follows the same pattern, for example "{code}MF_05.GSB" for index 5.
            path = (dssIndex == 0) ? string.Format("{0}{1}MF.GSB", @"C:\COSFIM\WRKSPACE\", data.FileCode)
                : string.Format("{0}{1}MF_{2}.GSB", @"C:\COSFIM\WRKSPACE\", data.FileCode, (dssIndex).ToString("00"));
            if (!File.Exists(path))
                return null;

            // From this point `reader` refers to the GSB reader, so the later reader[gsbIndex]
            // calls read GSB blocks, not CHA-Q data.
            reader = new GsbReader(path);
            List<GsbData> gsbList = (reader as GsbReader).DataList;

            // If no entry matches the name, gsbIndex ends equal to the list count and the method
            // returns null.
            int gsbIndex = 0;
            foreach (GsbData gsb in gsbList)
            {
                if (gsb.Name == name)
                    break;
                gsbIndex++;
            }
            if (gsbIndex == gsbList.Count)
                return null;

            DateTime dt = StartTime.Date;

            // TimeUnit is added as minutes per row. With a unit of 10, row 3 is stamped 30 minutes
            // after the start date.
            DataRow row; int time = data.TimeUnit;

            BLCReader blcReader = new BLCReader(string.Format("{0}{1}MF.BLC", @"C:\COSFIM\blc\", data.FileCode), false);
            // The channel number from the BLC file is 1-based. A lookup result of -1 becomes -2
            // after the shift and ends the method with null.
            int channel = blcReader.GetWLSTNChannelNumber(name) - 1;
            if (channel == -2)
                return null;

            // The number of rows comes from the GSB block, and the CHA-Q channel is indexed to
            // match it.
            for (int i = 0; i < reader[gsbIndex].Count; i++)
            {
                row = table.NewRow();
                row[0] = dt.AddMinutes(time * i);
                // Each CHA-Q channel stores three values per time step, and the first two are
                // used. Step 2 reads indices 6 and 7.
                row[1] = ds[0][channel][i * 3];
                row[2] = ds[0][channel][i * 3 + 1];
                // A five-value GSB row supplies observed and computed flow (indices 3 and 4) and
                // observed and computed level (0 and 1). Any other row supplies only computed flow
                // (2) and computed level (0), and the observed columns stay DBNull.
                if (reader[gsbIndex][i].Count == 5)
                {
                    row[3] = reader[gsbIndex][i][3];
                    row[4] = reader[gsbIndex][i][4];
                    row[5] = reader[gsbIndex][i][0];
                    row[6] = reader[gsbIndex][i][1];
                }
                else
                {
                    row[4] = reader[gsbIndex][i][2];
                    row[6] = reader[gsbIndex][i][0];
                }
                table.Rows.Add(row);
            }

            return table;
        }

        private void AddOBSWLStaticLine(string name, RainfallChart chart)
        {
            string filePath = string.Format("{0}{1}MF.BLC", @"C:\COSFIM\blc\", data.FileCode);
            if (File.Exists(filePath))
            {
                BLCReader blcReader = new BLCReader(filePath, false);
                BLCData r = blcReader.GetWLSTNData(name);

                if (r != null)
                {
                    // Left-axis lines are cleared before adding, so a redraw shows only the
                    // current gauge's thresholds. A threshold of -999 is skipped.
                    chart.ClearStaticLines(StaticLineMode.Left);

                    if (r.Warning != -999)
                        chart.AddStaticLine("주위보수위(m)", r.Warning, Color.Orange, StaticLineMode.Left);

                    if (r.Signal != -999)
                        chart.AddStaticLine("경보수위(m)", r.Signal, Color.Fuchsia, StaticLineMode.Left);

                    if (r.Flood != -999)
                        chart.AddStaticLine("계획홍수위(m)", r.Flood, Color.Red, StaticLineMode.Left);
                }
            }
        }
    }
}
