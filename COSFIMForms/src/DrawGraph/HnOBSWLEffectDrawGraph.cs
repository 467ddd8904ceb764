/*
 * Builds a two-column table of computed water levels for one station and sets up a chart to show
 * it. The table pairs values from the GRP file in OUT_ZERO with values from the GRP file in
 * WRKSPACE. Both file names, and the BLC file that locates the station, come from
 * River.HData.FileCode. The chart gets horizontal lines for any threshold levels the BLC file
 * defines for the station.
 */
using System.Data;
using System.Drawing;
using COSFIM.Controls;
using COSFIM.IO;
using COSFIM.Data;
using DRARODOR.Data;
using System.IO;
using COSFIM.Model;
using DRARODOR.Component;
using DRARODOR.COSFIM;
using Chart = DRARODOR.Component.Chart;
using DataRow = System.Data.DataRow;

namespace COSFIM.Forms.DrawGraph
{
    class HnOBSWLEffectDrawGraph
    {
        private River river;
        private SimpleDateTime time;

        public HnOBSWLEffectDrawGraph(River river, SimpleDateTime startTime)
        {
            this.river = river;
            time = startTime;
        }

        /// <summary>
        /// Series 0 and 1 take X from a column named "X" and Y from the column that matches each
        /// series title.
        /// </summary>
        public void ChartAddSeries(string name, Chart chart)
        {
            chart.Title = name;

            chart[0].XValues.DataMember = "X";
            chart[0].YValues.DataMember = chart[0].Title;

            chart[1].XValues.DataMember = "X";
            chart[1].YValues.DataMember = chart[1].Title;

            AddOBSWLStaticLine(name, chart);
        }

        public DataTable CreateDataTable(string name)
        {
            DataTable table = new DataTable();

            table.Columns.Add("계산수위(M)-WI", typeof(double));
            table.Columns.Add("계산수위(M)-WO", typeof(double));

            // The BLC file gives the station's position, which is later used to pick values out of
            // each GRP row.
            BLCReader blc = new BLCReader(string.Format("{0}{1}MF.BLC", @"C:\COSFIM\blc\", River.HData.FileCode), true);
            int wlstnIndex = blc.GetWLSTNIndex(name);

            string path;
            BaseReader reader;

            // Both GRP files must exist; if either is missing the method returns null instead of a
            // partial table.
            path = string.Format("{0}{1}MF.GRP", @"C:\COSFIM\WRKSPACE\", River.HData.FileCode);
            if (!File.Exists(path))
                return null;

            reader = new HnGrpReader(path);
            DRARODOR.COSFIM.DataSet grp = reader.DataSet;

            path = string.Format("{0}{1}MF.GRP", @"C:\COSFIM\OUT_ZERO\", River.HData.FileCode);
            if (!File.Exists(path))
                return null;

            reader = new HnGrpReader(path);
            DRARODOR.COSFIM.DataSet hn = reader.DataSet;

            DataRow row = null;

            // The first row's value count is the reference. Rows that match it hold two values per
            // station, so station k is read at 2k+1 (k = 3 reads index 7). Other rows hold one
            // value per station and are read at k.
            int wiCount = grp[1][0].Count;

            for (int i = 0; i < grp[1].Count; i++)
            {
                row = table.NewRow();
                if (grp[1][i].Count == wiCount)
                {
                    // Column 0 comes from the OUT_ZERO file and column 1 from the WRKSPACE file,
                    // both at the same row and position.
                    row[0] = hn[1][i][wlstnIndex * 2 + 1];
                    row[1] = grp[1][i][wlstnIndex * 2 + 1];
                }
                else
                {
                    row[0] = hn[1][i][wlstnIndex];
                    row[1] = grp[1][i][wlstnIndex];
                }
                table.Rows.Add(row);
            }
            return table;
        }

        private void AddOBSWLStaticLine(string name, Chart chart)
        {
            string filePath = string.Format("{0}{1}MF.BLC", @"C:\COSFIM\blc\", River.HData.FileCode);
            if (File.Exists(filePath))
            {
                BLCReader blcReader = new BLCReader(filePath, true);
                BLCData r = blcReader.GetWLSTNData(name);

                if (r != null)
                {
                    // Earlier left-axis lines are cleared first, so calling this again for another
                    // station does not stack thresholds.
                    chart.ClearStaticLines(StaticLineMode.Left);

                    // A value of -999 marks a threshold the BLC file does not define, and no line
                    // is drawn for it.
                    if (r.Warning != -999)
                        chart.AddStaticLine("주위보수위(m)", r.Warning, Color.Orange, StaticLineMode.Left);

                    if (r.Signal != -999)
                        chart.AddStaticLine("경보수위(m)", r.Signal, Color.Fuchsia, StaticLineMode.Left);

                    if (r.Flood != -999)
                        chart.AddStaticLine("계획홍수위(m)", r.Flood, Color.Red, StaticLineMode.Left);
                }
            }
        }

        public River River
        {
            get { return river; }
        }

        public SimpleDateTime StartTime
        {
            get { return time; }
        }
    }
}
