/*
 * Supplies the chart series and the data table for one river channel. Both methods choose the same
 * layout from the river's connection mode, the parent's draw mode and the effect flag: two
 * rainfall series plus either two flow series or four paired ones. CreateDataTable fills the table
 * from output files read by HnOuReader and CHA_QReader, and returns null when a needed file is
 * missing. Table columns follow the chart's series order, so the two methods must change together.
 */
using System;
using System.Drawing;
using System.IO;
using System.Data;
using DRARODOR.Component;
using DRARODOR.Data;
using COSFIM.Data;
using COSFIM.Forms.DrawGraph;
using COSFIM.IO;
using Steema.TeeChart.Styles;
using DRARODOR.COSFIM;
using DataRow = System.Data.DataRow;

namespace COSFIM.Forms.DrawGraph
{
    internal class HnChannelDrawGraph : BaseDrawGraph
    {
        public HnChannelDrawGraph(River river, SimpleDateTime startTime) : base(river, startTime) { }

        #region BaseDrawGraph 멤버
        public override void ChartAddSeries(string name, RainfallChart chart)
        {
            // The rainfall series are created first so they hold indices 0 and 1, and the loop
            // below moves only the flow series.
            chart.VolumeSeriesCreate("관측우량", Color.DarkCyan);
            chart.UseXValueDateTime = true;
            chart.VolumeSeriesCreate("유효우량", Color.Brown);

            bool bIsConnection = this.River.IsConnectionMode();
            // True whenever DrawMode is anything but AllDraw.All; this or connection mode selects
            // the four-series layout.
            bool bIsOriginal = !(this.River.Parent.NData.DrawMode == AllDraw.All);
            if (false == bIsConnection && false == bIsOriginal)
            {
                bool _bIsEffect = this.River.IsEffect();
                if (_bIsEffect == true)
                {
                    chart.LineSeriesCreate("유입-WI", Color.LightGreen, VerticalAxis.Right);
                    chart.LineSeriesCreate("유입-WO", Color.Green, VerticalAxis.Right);
                    chart.LineSeriesCreate("유출-WI", Color.Orchid, VerticalAxis.Right);
                    chart.LineSeriesCreate("유출-WO", Color.Fuchsia, VerticalAxis.Right);
                }
                else
                {
                    chart.LineSeriesCreate("유입량", Color.Green, VerticalAxis.Right);
                    chart.LineSeriesCreate("유출량", Color.Fuchsia, VerticalAxis.Right);
                }
            }
            else
            {
                chart.LineSeriesCreate("유입-전", Color.LightGreen, VerticalAxis.Right);
                chart.LineSeriesCreate("유입-후", Color.Green, VerticalAxis.Right);
                chart.LineSeriesCreate("유출-전", Color.Orchid, VerticalAxis.Right);
                chart.LineSeriesCreate("유출-후", Color.Fuchsia, VerticalAxis.Right);
            }

            // Flow series are created on the right axis, moved here to the left, and the right
            // axis is then hidden; with four flow series, indices 2 to 5 move.
            for (int i = 2; i < chart.Series.Count; i++)
            {
                chart.Series[i].VertAxis = VerticalAxis.Left;
            }
            chart.Axes.Left.Title.Caption = "유량(㎥/s)";
            chart.Axes.Right.Title.Caption = String.Empty;
            chart.Axes.Right.Visible = false;
        }

        public override DataTable CreateDataTable(string name, int dssIndex)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("월일시분", typeof(DateTime));
            dt.Columns.Add("관측우량(mm)", typeof(double));
            dt.Columns.Add("유효우량(mm)", typeof(double));

            // 연결모드 유무확인
            bool bIsConnection = this.River.IsConnectionMode();
            // 원본보기유무 확인
            bool bIsOriginal = !(this.River.Parent.NData.DrawMode == AllDraw.All);

            bool _bIsEffect = false;
            if (false == bIsConnection && false == bIsOriginal)
            {
                _bIsEffect = this.River.IsEffect();
                if (_bIsEffect == true)
                {
                    dt.Columns.Add("유입-WI(㎥/s)", typeof(double));
                    dt.Columns.Add("유입-WO(㎥/s)", typeof(double));
                    dt.Columns.Add("유출-WI(㎥/s)", typeof(double));
                    dt.Columns.Add("유출-WO(㎥/s)", typeof(double));
                }
                else
                {
                    dt.Columns.Add("유입량(㎥/s)", typeof(double));
                    dt.Columns.Add("유출량(㎥/s)", typeof(double));
                }
            }
            else
            {
                dt.Columns.Add("유입-전(㎥/s)", typeof(double));
                dt.Columns.Add("유입-후(㎥/s)", typeof(double));
                dt.Columns.Add("유출-전(㎥/s)", typeof(double));
                dt.Columns.Add("유출-후(㎥/s)", typeof(double));
            }

            #region Output File 처리
            // True exactly when the table got four flow columns: connection or original mode
            // always gives four, and otherwise only the effect case does, since _bIsEffect is
            // evaluated only when both are false.
            bool bIsVolume = bIsConnection || _bIsEffect || bIsOriginal;

            DRARODOR.COSFIM.BaseReader reader = null;
            string fileName = null;

            // Index 0 reads the file with no suffix; other indices add a two-digit suffix, so
            // dssIndex 3 reads the file ending in CHANN1_03.OU.
            if (dssIndex == 0)
            {
                fileName = String.Format("{0}{1}CHANN1.OU", "C:\\COSFIM\\WRKSPACE\\", this.River.HData.FileCode);
            }
            else
            {
                fileName = String.Format("{0}{1}CHANN1_{2}.OU", "C:\\COSFIM\\WRKSPACE\\", this.River.HData.FileCode, dssIndex.ToString("00"));
            }
            if (!File.Exists(fileName))
            {
                return null;
            }
            reader = new HnOuReader(fileName);
            DRARODOR.COSFIM.DataSet ouDataSet = reader.DataSet;

            if (dssIndex == 0)
            {
                fileName = String.Format("{0}{1}CHA-Q.OUT", "C:\\COSFIM\\WRKSPACE\\", this.River.HData.FileCode);
            }
            else
            {
                fileName = String.Format("{0}{1}CHA-Q_{2}.OUT", "C:\\COSFIM\\WRKSPACE\\", this.River.HData.FileCode, dssIndex.ToString("00"));
            }
            if (!File.Exists(fileName))
            {
                return null;
            }
            reader = new CHA_QReader(fileName);
            DRARODOR.COSFIM.DataSet outDataSet = reader.DataSet;

            // This comparison file comes from a second fixed folder and has no dssIndex suffix, so
            // every index compares against the same data; it is read only for the four-column
            // layout.
            DRARODOR.COSFIM.DataSet oouDataSet = null;
            if (bIsVolume == true)
            {
                fileName = String.Format("{0}{1}CHANN1.OU", "C:\\COSFIM\\OUT_ZERO\\", this.River.HData.FileCode);
                if (!File.Exists(fileName))
                {
                    return null;
                }
                reader = new HnOuReader(fileName);
                oouDataSet = reader.DataSet;
            }
            #endregion

            DataRow row = null;
            // 타임테블
            int nUnit = this.River.HData.TimeUnit;
            // Drops the first character and parses the rest as a 1-based unit number; a remainder
            // of "3" gives unum 3 and unit 2, and a non-numeric remainder throws FormatException.
            name = name.Substring(1);
            int unum = int.Parse(name);
            int unit = unum - 1;

            // The CHA-Q data holds three values per time step for each unit, and the first two
            // fill the rainfall columns. The row count is the first unit's value count divided by
            // 3, so a partial last group is dropped, and the OU data must have at least that many
            // rows.
            for (int i = 0; i < outDataSet[0][0].Count / 3; i++)
            {
                row = dt.NewRow();
                // Times start at midnight of the start date, not at StartTime itself, and step by
                // TimeUnit minutes; with TimeUnit 10, row 6 is 01:00.
                row[0] = StartTime.Date.AddMinutes(nUnit * i);
                row[1] = outDataSet[0][unit][i * 3 + 0];
                row[2] = outDataSet[0][unit][i * 3 + 1];
                if (bIsVolume)
                {
                    // The OU data holds two columns per unit, inflow then outflow, so unum 3 reads
                    // columns 4 and 5; each pair is written with the comparison value first and
                    // the current value second.
                    row[3] = oouDataSet[0][i][unum * 2 - 2];
                    row[4] = ouDataSet[0][i][unum * 2 - 2];
                    row[5] = oouDataSet[0][i][unum * 2 - 1];
                    row[6] = ouDataSet[0][i][unum * 2 - 1];
                }
                else
                {
                    row[3] = ouDataSet[0][i][unum * 2 - 2];
                    row[4] = ouDataSet[0][i][unum * 2 - 1];
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        #endregion
    }
    
}
