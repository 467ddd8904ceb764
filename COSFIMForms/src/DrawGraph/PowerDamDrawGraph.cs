/*
 * Builds the chart series and the result table for one power dam, in one of three layouts chosen
 * by River: connection mode, effect mode, or plain. ChartAddSeries creates the series and then
 * calls AddStaticLine to draw the dam's reference water levels. CreateDataTable reads rainfall,
 * observed and calculated result files from fixed folders and lays their values out one row per
 * time step. In each layout the series are created in the same order as the table's value columns
 * after the time column, 11 in the extended layouts and 8 in the plain one. Both methods take a
 * name whose text after the first space is the dam name.
 */
using System;
using System.Data;
using System.IO;

using DRARODOR.Data;

using COSFIM.Data;
using COSFIM.IO;
using COSFIM.Model;
using DRARODOR.Component;
using Steema.TeeChart.Styles;

namespace COSFIM.Forms.DrawGraph
{
    /// <summary>
    /// 방류량 관측 그래프를 그리기 위한 클래스
    /// </summary>
    internal class PowerDamDrawGraph : BaseDrawGraph
    {
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="river">하천</param>
        /// <param name="startTime">시작시간</param>
        public PowerDamDrawGraph(River river, SimpleDateTime startTime)
            :base(river, startTime)
        {
        }

        /// <summary>
        /// 차트에 작업이 종료된 시점에 호출된다
        /// </summary>
        /// <param name="name">차트에 표시할 이름</param>
        /// <param name="chart">대상 차트</param>
        public override void ChartAddSeries(string name, RainfallChart chart)
        {
            // Connection mode is checked before effect mode, so if both report true, the "-전/-후"
            // labels win. CreateDataTable uses the same precedence.
            if (River.IsConnectionMode())
            {
                // The two volume series carry observed and effective rainfall. The line series
                // that follow hold water level on the left axis and inflow and discharge on the
                // right axis.
                chart.VolumeSeriesCreate("관측", System.Drawing.Color.Pink);
                chart.UseXValueDateTime = true;
                chart.VolumeSeriesCreate("유효", System.Drawing.Color.Brown);
                chart.LineSeriesCreate("수위", ConstColor.WaterLevel);
                chart.LineSeriesCreate("수-전", System.Drawing.Color.CornflowerBlue);
                chart.LineSeriesCreate("수-후", System.Drawing.Color.Blue);
                chart.LineSeriesCreate("유입", System.Drawing.Color.Red, VerticalAxis.Right);
                chart.LineSeriesCreate("유-전", System.Drawing.Color.LightGreen, VerticalAxis.Right);
                chart.LineSeriesCreate("유-후", System.Drawing.Color.Green, VerticalAxis.Right);
                chart.LineSeriesCreate("방류", System.Drawing.Color.Fuchsia, VerticalAxis.Right);
                chart.LineSeriesCreate("방-전", ConstColor.Flux, VerticalAxis.Right);
                chart.LineSeriesCreate("방-후", System.Drawing.Color.Brown, VerticalAxis.Right);
            }
            else if ( River.IsEffect() )
            {
                chart.VolumeSeriesCreate("관측", System.Drawing.Color.Pink);
                chart.UseXValueDateTime = true;
                chart.VolumeSeriesCreate("유효", System.Drawing.Color.Brown);
                chart.LineSeriesCreate("수위", ConstColor.WaterLevel);
                chart.LineSeriesCreate("수-WI", System.Drawing.Color.CornflowerBlue);
                chart.LineSeriesCreate("수-WO", System.Drawing.Color.Blue);
                chart.LineSeriesCreate("유입", System.Drawing.Color.Red, VerticalAxis.Right);
                chart.LineSeriesCreate("유-WI", System.Drawing.Color.LightGreen, VerticalAxis.Right);
                chart.LineSeriesCreate("유-WO", System.Drawing.Color.Green, VerticalAxis.Right);
                chart.LineSeriesCreate("방류", System.Drawing.Color.Fuchsia, VerticalAxis.Right);
                chart.LineSeriesCreate("방-WI", ConstColor.Flux, VerticalAxis.Right);
                chart.LineSeriesCreate("방-WO", System.Drawing.Color.Brown, VerticalAxis.Right);
            }
            else
            {
                // The plain layout has one calculated series per quantity instead of two, because
                // CreateDataTable reads no extension file in this case.
                chart.VolumeSeriesCreate("관측우량", System.Drawing.Color.DarkCyan);
                chart.UseXValueDateTime = true;
                chart.VolumeSeriesCreate("유효우량", System.Drawing.Color.Brown);
                chart.LineSeriesCreate("관측수위", ConstColor.WaterLevel);
                chart.LineSeriesCreate("계산수위", System.Drawing.Color.Blue);
                chart.LineSeriesCreate("관측유입", System.Drawing.Color.Red, VerticalAxis.Right);
                chart.LineSeriesCreate("계산유입", System.Drawing.Color.Green, VerticalAxis.Right);
                chart.LineSeriesCreate("관측방류", System.Drawing.Color.Fuchsia, VerticalAxis.Right);
                chart.LineSeriesCreate("계산방류", System.Drawing.Color.Brown, VerticalAxis.Right);
            }
            // The reference lines are added after the series, whichever branch ran.
            AddStaticLine(name, chart);
        }

        /// <summary>
        /// DataTable을 생성한다.
        /// </summary>
        /// <param name="name">발전용 이름</param>
        /// <param name="dssIndex">결과 파일 번호 (0이면 기본 파일)</param>
        /// <returns>데이터테이블</returns>
        public override DataTable CreateDataTable(string name, int dssIndex)
        {
            DataTable resultTable = new DataTable();

            bool isConnection = River.IsConnectionMode();
            bool isEffect = false;

            // The name must contain a space, and the text before it, minus its first character,
            // must parse as an integer; otherwise Substring or int.Parse throws. That integer is
            // 1-based, so a first token of "#3" gives 2. It selects the rainfall column in the
            // CHA-Q file.
            int calNameColumn = int.Parse(name.Substring(0, name.IndexOf(" ")).Substring(1)) - 1;
            int calDataColumn = 0;

            // Everything after the first space is the dam name. It is matched below against the
            // configured dams.
            name = name.Substring(name.IndexOf(" ") + 1);

            // calDataColumn ends as the dam's position in the list. If no dam matches, it equals
            // the number of dams.
            foreach ( PowDam pam in River.HData.PowerDam.Dam )
            {
                if ( pam.Name == name )
                    break;
                calDataColumn++;
            }

            resultTable.Columns.Add("월일시분", typeof(DateTime));
            resultTable.Columns.Add("관측우량(mm)", typeof(double));
            resultTable.Columns.Add("유효우량(mm)", typeof(double));
            resultTable.Columns.Add("관측수위(El. m)", typeof(double));

            // Columns 4 to 11 of the extended layouts follow the trailing index comments. The
            // plain layout ends at column 8. The row loop below writes by these positions, so the
            // two must be changed together.
            if ( isConnection )
            {
                resultTable.Columns.Add("계산수위(El. m)-전", typeof(double));           // 4
                resultTable.Columns.Add("계산수위(El. m)-후", typeof(double));           // 5
                resultTable.Columns.Add("관측유입(㎥/s)", typeof(double));              // 6
                resultTable.Columns.Add("계산유입(㎥/s)-전", typeof(double));             // 7
                resultTable.Columns.Add("계산유입(㎥/s)-후", typeof(double));             // 8
                resultTable.Columns.Add("관측방류(㎥/s)", typeof(double));              // 9
                resultTable.Columns.Add("계산방류(㎥/s)-전", typeof(double));             // 10
                resultTable.Columns.Add("계산방류(㎥/s)-후", typeof(double));             // 11
            }
            else
            {
                isEffect = River.IsEffect();
                if ( isEffect )
                {
                    resultTable.Columns.Add("계산수위(El. m)-WI", typeof(double));               // 4
                    resultTable.Columns.Add("계산수위(El. m)-WO", typeof(double));               // 5
                    resultTable.Columns.Add("관측유입(㎥/s)", typeof(double));                  // 6
                    resultTable.Columns.Add("계산유입(㎥/s)-WI", typeof(double));                 // 7
                    resultTable.Columns.Add("계산유입(㎥/s)-WO", typeof(double));                 // 8
                    resultTable.Columns.Add("관측방류(㎥/s)", typeof(double));                  // 9
                    resultTable.Columns.Add("계산방류(㎥/s)-WI", typeof(double));                 // 10
                    resultTable.Columns.Add("계산방류(㎥/s)-WO", typeof(double));                 // 11
                }
                else
                {
                    resultTable.Columns.Add("계산수위(El. m)", typeof(double));                 // 4
                    resultTable.Columns.Add("관측유입(㎥/s)", typeof(double));                  // 5
                    resultTable.Columns.Add("계산유입(㎥/s)", typeof(double));                  // 6
                    resultTable.Columns.Add("관측방류(㎥/s)", typeof(double));                  // 7
                    resultTable.Columns.Add("계산방류(㎥/s)", typeof(double));                  // 8
                }
            }

            // 연계 또는 효과 분석인 경우 확장(전/WI) 자료를 함께 표시한다.
            bool useExtension = isConnection || isEffect;

            // The same reader variable is reused for each file. Only the DataSet taken from each
            // one is kept.
            DRARODOR.COSFIM.BaseReader reader = null;
            string fileName = null;

            // 우량 자료 파일
            if ( dssIndex == 0 )
                fileName = string.Format("{0}{1}CHA-Q.OUT", "C:\\COSFIM\\WRKSPACE\\", River.HData.FileCode);
            else
                fileName = string.Format("{0}{1}CHA-Q_{2}.OUT", "C:\\COSFIM\\WRKSPACE\\", River.HData.FileCode, dssIndex.ToString("00"));

            // A missing rainfall file returns null. So do the extension, calculated and observed
            // files below, so no partial table is ever built.
            if ( !File.Exists(fileName) )
                return null; // null 값을 반환하는 경우 해당 테이블이 전시되지 못하도록 함

            reader = new CHA_QReader(fileName);
            DRARODOR.COSFIM.DataSet mainDataSet = reader.DataSet;

            // 확장 자료 파일
            DRARODOR.COSFIM.DataSet extensionDataSet = null;
            // The extension file always comes from the OUT_ZERO folder, without the dssIndex
            // suffix, whatever result file is selected.
            if ( useExtension )
            {
                fileName = string.Format("{0}{1}PDAMOP.OU2", "C:\\COSFIM\\OUT_ZERO\\", River.HData.FileCode);
                if ( !File.Exists(fileName) )
                    return null;

                reader = new HNPDAMOPReader(fileName);
                extensionDataSet = reader.DataSet;
            }

            // 계산 자료 파일
            if ( dssIndex == 0 )
                fileName = string.Format("{0}{1}PDAMOP.OU2", "C:\\COSFIM\\WRKSPACE\\", River.HData.FileCode);
            else
                fileName = string.Format("{0}{1}PDAMOP_{2}.OU2", "C:\\COSFIM\\WRKSPACE\\", River.HData.FileCode, dssIndex.ToString("00"));

            if ( !File.Exists(fileName) )
                return null;

            reader = new HNPDAMOPReader(fileName);
            DRARODOR.COSFIM.DataSet calculatedDataSet = reader.DataSet;

            // 관측 자료 파일
            if ( dssIndex == 0 )
                fileName = string.Format("{0}{1}PDAMOP.OU1", "C:\\COSFIM\\WRKSPACE\\", River.HData.FileCode);
            else
                fileName = string.Format("{0}{1}PDAMOP_{2}.OU1", "C:\\COSFIM\\WRKSPACE\\", River.HData.FileCode, dssIndex.ToString("00"));

            if ( !File.Exists(fileName) )
                return null;

            reader = new HNPDAMOPReader(fileName);
            DRARODOR.COSFIM.DataSet observedDataSet = reader.DataSet;

            DataRow row;
            int timeUnit = River.HData.TimeUnit;

            // The calculated file sets the row count. The observed file may be shorter, and its
            // cells are then left as DBNull.
            for ( int rowCount = 0; rowCount < calculatedDataSet[0].Count; rowCount++ )
            {
                row = resultTable.NewRow();
                // Each row is timeUnit minutes after the previous one, counted from
                // StartTime.Date. With a timeUnit of 60, row 3 is 180 minutes later.
                row[0] = StartTime.Date.AddMinutes(timeUnit * rowCount);
                // The rainfall file holds three values per time step in the dam's column. Offset 0
                // goes to observed rainfall and offset 1 to effective rainfall. For row 2 these
                // are indices 6 and 7.
                row[1] = mainDataSet[0][calNameColumn][rowCount * 3];
                row[2] = mainDataSet[0][calNameColumn][rowCount * 3 + 1];
                if ( observedDataSet[0].Count > rowCount )
                    row[3] = observedDataSet[0][rowCount][calDataColumn * 5];

                if ( useExtension )
                {
                    // The OUT_ZERO values fill the "-전/WI" columns and the selected calculated
                    // file fills the "-후/WO" columns.
                    row[4] = extensionDataSet[0][rowCount][calDataColumn * 5];
                    row[5] = calculatedDataSet[0][rowCount][calDataColumn * 5];
                    if ( observedDataSet[0].Count > rowCount )
                    {
                        row[6] = observedDataSet[0][rowCount][calDataColumn * 5 + 1];
                        row[9] = observedDataSet[0][rowCount][calDataColumn * 5 + 4];
                    }
                    row[7] = extensionDataSet[0][rowCount][calDataColumn * 5 + 1];
                    row[8] = calculatedDataSet[0][rowCount][calDataColumn * 5 + 1];
                    row[10] = extensionDataSet[0][rowCount][calDataColumn * 5 + 4];
                    row[11] = calculatedDataSet[0][rowCount][calDataColumn * 5 + 4];
                }
                else
                {
                    // In the plain layout, the same offsets land in columns 4 to 8 with no
                    // extension values between them.
                    row[4] = calculatedDataSet[0][rowCount][calDataColumn * 5];
                    if ( observedDataSet[0].Count > rowCount )
                    {
                        row[5] = observedDataSet[0][rowCount][calDataColumn * 5 + 1];
                        row[7] = observedDataSet[0][rowCount][calDataColumn * 5 + 4];
                    }
                    row[6] = calculatedDataSet[0][rowCount][calDataColumn * 5 + 1];
                    row[8] = calculatedDataSet[0][rowCount][calDataColumn * 5 + 4];
                }
                resultTable.Rows.Add(row);
            }
            return resultTable;
        }

        /// <summary>
        /// 정적인 선을 추가한다.
        /// </summary>
        /// <param name="name">발전댐 명</param>
        /// <param name="chart">작업챠트</param>
        private void AddStaticLine(string name, RainfallChart chart)
        {
            // If the name has no space, IndexOf returns -1 and the whole name is kept.
            name = name.Substring(name.IndexOf(" ") + 1);

            if (River.HData.PowerDam.Dam != null)
            {
                // The dam is looked up by name through the PowerDam indexer. The PowDam it returns
                // is used as-is for the levels below.
                PowDam pam = River.HData.PowerDam[name];

                // Clearing the left-axis lines first keeps repeated calls from stacking lines from
                // an earlier dam.
                chart.ClearStaticLines(StaticLineMode.Left);

                chart.AddStaticLine("운영상한수위(EL.m)", pam.Up, System.Drawing.Color.Red, StaticLineMode.Left);
                chart.AddStaticLine("운영유지수위(EL.m)", pam.Always, System.Drawing.Color.Violet, StaticLineMode.Left);
                chart.AddStaticLine("운영하한수위(EL.m)", pam.Down, System.Drawing.Color.Fuchsia, StaticLineMode.Left);
                if (pam.Line1 != -9999)
                    chart.AddStaticLine("참조선1 (EL.m)", pam.Line1, System.Drawing.Color.Green, StaticLineMode.Left);
                if (pam.Line2 != -9999)
                    chart.AddStaticLine("참조선2 (EL.m)", pam.Line2, System.Drawing.Color.Green, StaticLineMode.Left);
                if (pam.Line3 != -9999)
                    chart.AddStaticLine("참조선3 (EL.m)", pam.Line3, System.Drawing.Color.Green, StaticLineMode.Left);
            }
        }

    }
}
