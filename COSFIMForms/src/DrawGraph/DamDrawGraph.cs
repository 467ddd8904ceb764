/*
 * Builds the chart series and the tabular data for one dam. ChartAddSeries creates the series and
 * reference lines. CreateDataTable reads the dam's OUT file and its CHA-Q rainfall file from the
 * workspace folder. Connection mode, or any draw mode other than None, switches both methods to
 * paired before/after output; in that case the "before" values come from a second OUT file in the
 * OUT_ZERO folder. AddStaticLine reads the SPEC files under C:\COSFIM\GUI for the horizontal limit
 * lines.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.IO;

using DRARODOR.Data;

using COSFIM.Data;
using COSFIM.IO;
using COSFIM.IO.SPEC;
using COSFIM.Model;
using Steema.TeeChart.Styles;

namespace COSFIM.Forms.DrawGraph
{
    class DamDrawGraph : BaseDrawGraph
    {
        #region Constructor.
        public DamDrawGraph(River river, SimpleDateTime startTime)
            : base(river, startTime)
        {
        }
        #endregion

        /// <summary>
        /// Rainfall is drawn as bars and inflow on the right axis. Level and discharge get one line
        /// each in plain mode, but in compare mode each gets a before/after pair. The limit lines
        /// are added last.
        /// </summary>
        public override void ChartAddSeries(String name, DRARODOR.Component.RainfallChart chart)
        {
            Boolean isConnectionMode = River.IsConnectionMode();
            Boolean isDEVMode = River.Parent.NData.DrawMode != AllDraw.None;
            
            //--RainfallSeries--//
            chart.VolumeSeriesCreate("관측우량", System.Drawing.Color.DarkCyan);
            chart.VolumeSeriesCreate("유효우량", System.Drawing.Color.Brown);

            //--FluxSeries--//
			chart.UseXValueDateTime = true;                
            chart.LineSeriesCreate("관측유입", System.Drawing.Color.Red, VerticalAxis.Right);
            chart.LineSeriesCreate("계산유입", System.Drawing.Color.Green, VerticalAxis.Right);
            //--운영증--//
            if (!isConnectionMode && !isDEVMode)
            {
                //--원본--//
                chart.LineSeriesCreate("댐수위", System.Drawing.Color.Blue);
                chart.LineSeriesCreate("방류량", System.Drawing.Color.Fuchsia, VerticalAxis.Right);
            }
            else
            {
                //--전/후--//
                chart.LineSeriesCreate("댐수위-전", System.Drawing.Color.CornflowerBlue);
                chart.LineSeriesCreate("댐수위-후", System.Drawing.Color.Blue);
				chart.LineSeriesCreate("방류량-전", System.Drawing.Color.Tomato, VerticalAxis.Right);
				chart.LineSeriesCreate("방류량-후", System.Drawing.Color.Fuchsia, VerticalAxis.Right);
            }

            //--Static line--//
            AddStaticLine(name, chart);
        }

        /// <summary>
        /// Returns null as soon as any required OUT or CHA-Q file is missing. A dssIndex of 0 means
        /// no suffix; otherwise the index is padded to two digits, so 3 gives "MF_03.OUT".
        /// </summary>
        public override DataTable CreateDataTable(String name, int dssIndex)
        {
            #region Create the columns.
            DataTable dataTable = new DataTable();
            Boolean isConnectionMode = River.IsConnectionMode();
            Boolean isDEVMode = River.Parent.NData.DrawMode != AllDraw.None;
            //--Creates the datatable columns.--//
            dataTable.Columns.Add("월일시분", typeof(DateTime));
            dataTable.Columns.Add("관측우량(mm)", typeof(Double));
            dataTable.Columns.Add("유효우량(mm)", typeof(Double));
            dataTable.Columns.Add("관측유입(㎥/s)", typeof(Double));
            dataTable.Columns.Add("계산유입(㎥/s)", typeof(Double));
            //--DRM모델 방류량 타입 가져오기.--//
            COSFIM.IO.SPEC.DamSPECReader reader = new COSFIM.IO.SPEC.DamSPECReader(@"C:\COSFIM\GUI\DAM.SPEC");
            int dischargeType = reader[name].DischargeType;
            string generateDischarge = ConstString.GetGenerateDischargeString(dischargeType);
            string waterGateDischarge = ConstString.GetWaterGateDischargeString(dischargeType);

            // Plain mode ends with 9 columns (indexes 0–8) and compare mode with 13 (0–12). The
            // buf indexes in the row loop below rely on exactly this order.
            if (!isConnectionMode && !isDEVMode)
            {
                dataTable.Columns.Add("댐수위(El. m)", typeof(Double));
                dataTable.Columns.Add("총방류(㎥/s)", typeof(Double));
                dataTable.Columns.Add(generateDischarge + "(㎥/s)", typeof(Double));
                dataTable.Columns.Add(waterGateDischarge + "(㎥/s)", typeof(Double));
            }
            //--Connection mode.--//
            else
            {
                dataTable.Columns.Add("댐수위(El. m)-전", typeof(Double));
                dataTable.Columns.Add("댐수위(El. m)-후", typeof(Double));
                dataTable.Columns.Add("총방류(㎥/s)-전", typeof(Double));
                dataTable.Columns.Add("총방류(㎥/s)-후", typeof(Double));
                dataTable.Columns.Add(generateDischarge + "(㎥/s)-전", typeof(Double));
                dataTable.Columns.Add(generateDischarge + "(㎥/s)-후", typeof(Double));
                dataTable.Columns.Add(waterGateDischarge + "(㎥/s)-전", typeof(Double));
                dataTable.Columns.Add(waterGateDischarge + "(㎥/s)-후", typeof(Double));
            } 
            #endregion
			#region Variable set.
            DRARODOR.COSFIM.BaseReader dataReader = null;
            String fileName = null;
            String fileCode = River.GetFileCode(name);
            BaseOptionData model = River.GetData(name);
            // Only set in compare mode and read only in the compare branch of the row loop.
            DRARODOR.COSFIM.DataSet beforeDataSet = null;
            #endregion

            if (isConnectionMode || isDEVMode)
            {
                #region ROR댐.
                // The baseline run is read from OUT_ZERO. For example, file code "AB" with
                // dssIndex 3 opens C:\COSFIM\OUT_ZERO\ABMF_03.OUT.
                if (dssIndex == 0)
                {
                    fileName = String.Format("{0}{1}MF.OUT", @"C:\COSFIM\OUT_ZERO\", fileCode);
                }
                else
                {
                    fileName = String.Format("{0}{1}MF_{2}.OUT", @"C:\COSFIM\OUT_ZERO\", fileCode, dssIndex.ToString("00"));
                }
                if (!File.Exists(fileName))
                    return null;
                dataReader = new OutReader(fileName);
                // The baseline dataset is kept here because dataReader is reused straight away for
                // the workspace file that supplies the "after" values.
                beforeDataSet = dataReader.DataSet;

                if (dssIndex == 0)
                {
                    fileName = String.Format("{0}{1}MF.OUT", @"C:\COSFIM\WRKSPACE\", fileCode);
                }
                else
                {
                    fileName = String.Format("{0}{1}MF_{2}.OUT", @"C:\COSFIM\WRKSPACE\", fileCode, dssIndex.ToString("00"));
                }
                if (!File.Exists(fileName))
                    return null;
                dataReader = new OutReader(fileName);
                #endregion
            }
            else
            {
                #region ROR댐.
                if (dssIndex == 0)
                {
                    fileName = String.Format("{0}{1}MF.OUT", @"C:\COSFIM\WRKSPACE\", fileCode);
                }
                else
                {
                    fileName = String.Format("{0}{1}MF_{2}.OUT", @"C:\COSFIM\WRKSPACE\", fileCode, dssIndex.ToString("00"));
                }
                if (!File.Exists(fileName))
                    return null;
                dataReader = new OutReader(fileName);
                #endregion
            }

            // dataSet1 is taken from the workspace OUT file in both modes, and its row count
            // drives the loop below.
            DRARODOR.COSFIM.DataSet dataSet1 = dataReader.DataSet;

            #region CHA Q 우량.
            if (dssIndex == 0)
            {
                fileName = String.Format("{0}{1}CHA-Q.OUT", @"C:\COSFIM\WRKSPACE\", fileCode);
            }
            else
            {
                fileName = String.Format("{0}{1}CHA-Q_{2}.OUT", @"C:\COSFIM\WRKSPACE\", fileCode, dssIndex.ToString("00"));
            }
            if (!File.Exists(fileName))
                return null;
            // The CHA-Q file supplies the rainfall columns. A missing file again ends the whole
            // method with null.
            dataReader = new CHA_QReader(fileName);
            #endregion

            DRARODOR.COSFIM.DataSet dataSet2 = dataReader.DataSet;

            DataRow buf = null;
            int timeUnit = model.TimeUnit;
            // Only the last set in dataSet2[0] is used. It holds three values per time step:
            // rowIndex*3 is observed and rowIndex*3+1 is effective rainfall, so row 2 reads
            // positions 6 and 7.
            int rainCount = dataSet2[0].Count - 1; //--전체 강우 집합 개수--//
            // The CHA-Q data and, in compare mode, the baseline data are indexed with the same row
            // number, so they need at least as many steps as dataSet1.
            for (int rowIndex = 0; rowIndex < dataSet1[0].Count; rowIndex++)
            {
                // Each row is one model step after the start date. For example, a TimeUnit of 60
                // at row 5 gives the start date plus 300 minutes, which is 5 hours.
                DateTime addTime = StartTime.Date.AddMinutes(timeUnit * rowIndex);
                #region 간단한 연산을 한다, ADD
                buf = dataTable.NewRow();
                //--월일시분--//
                buf[0] = addTime;
                //--관측우량 유효우량--//
                buf[1] = dataSet2[0][rainCount][rowIndex * 3];
                buf[2] = dataSet2[0][rainCount][rowIndex * 3 + 1];
                //--관측유입--//
                if (addTime <= model.CurrentTime.Date)
                {
                    buf[3] = dataSet1[0][rowIndex][2];
                }
                //--계산유입--//
                if (!isConnectionMode && !isDEVMode)
                {
                    //--원본--//
                    buf[4] = dataSet1[0][rowIndex][3];
                    buf[5] = dataSet1[0][rowIndex][4];
                    buf[6] = dataSet1[0][rowIndex][7];
                    buf[7] = dataSet1[0][rowIndex][5];
                    buf[8] = dataSet1[0][rowIndex][6];
                }
                else
                {
                    //--계산치는 v-1을 사용한다.--//
                    //--원본--//
                    buf[4] = dataSet1[0][rowIndex][3];
                    buf[5] = beforeDataSet[0][rowIndex][4];
                    buf[6] = dataSet1[0][rowIndex][4];
                    buf[7] = beforeDataSet[0][rowIndex][7];
                    buf[8] = dataSet1[0][rowIndex][7];
                    buf[9] = beforeDataSet[0][rowIndex][5];
                    buf[10] = dataSet1[0][rowIndex][5];
                    buf[11] = beforeDataSet[0][rowIndex][6];
                    buf[12] = dataSet1[0][rowIndex][6];
                }
                dataTable.Rows.Add(buf);
                #endregion
            }
            return dataTable;
        }

        /// <summary>
        /// Draws four fixed elevation lines for the dam and stepped upper and lower constraint
        /// levels. An ArgumentException anywhere in the block stops drawing silently and keeps
        /// whatever lines were already added.
        /// </summary>
        private void AddStaticLine(String name, DRARODOR.Component.RainfallChart chart)
        {
            DamSPECReader damReader = new DamSPECReader(@"C:\COSFIM\GUI\DAM.SPEC");
            WLConstSPECReader uWLConst = new WLConstSPECReader(@"C:\COSFIM\GUI\WLCONST_U.SPEC");
            WLConstSPECReader dWLConst = new WLConstSPECReader(@"C:\COSFIM\GUI\WLCONST_L.SPEC");

            try
            {
                DamSPECData data = damReader[name];

                // Earlier left-axis static lines are removed first, so redrawing the chart does
                // not stack duplicate limit lines.
                chart.ClearStaticLines(DRARODOR.Component.StaticLineMode.LeftAxis);    //운영증 제외 라인 삭제
                chart.AddStaticLine("댐정고(EL.m)", data.DamHeight, System.Drawing.Color.Red, DRARODOR.Component.StaticLineMode.LeftAxis);
                chart.AddStaticLine("계획홍수위(EL.m)", data.PlanFlood, System.Drawing.Color.OrangeRed, DRARODOR.Component.StaticLineMode.LeftAxis);
                chart.AddStaticLine("상시만수위(EL.m)", data.AlwaysMax, System.Drawing.Color.Violet, DRARODOR.Component.StaticLineMode.LeftAxis);
                chart.AddStaticLine("홍수기제한수위(EL.m)", data.FloodLimit, System.Drawing.Color.Fuchsia, DRARODOR.Component.StaticLineMode.LeftAxis);

                DateTime dt = StartTime.Date;
                // Gets the upper-limit entries for this dam between the river's start and end
                // dates.
                List<WLConstSPECReader.DateResult> uDateList = uWLConst.GetDates(name, StartTime.Date, River.EndTime.Date);
                if (uDateList.Count > 0)
                {
                    double lastTime = 0;
                    for (int i = 0; i < uDateList.Count; i++)
                    {
                        double currentTime = 0;
                        // Each segment runs from the previous boundary to the next entry's date.
                        // With entries at dates d1, d2 and d3, the segments are (0, d2), (d2, d3)
                        // and (d3, 0), carrying values v1, v2 and v3. The first segment starts at
                        // 0 and the last ends at 0.
                        if (uDateList.Count == i + 1)
                        {
                            currentTime = 0;
                        }
                        else
                        {
                            Date date = uDateList[i + 1].Date;
                            //--ToOADate--//
                            currentTime = date.ToOADate(dt.Year);
                        }
                        chart.AddMultiStaticLine("제약수위_상한(EL.m)", lastTime, currentTime, uDateList[i].Value, System.Drawing.Color.BlueViolet);
                        lastTime = currentTime;
                    }
                }

                // The lower-limit entries use the same segment logic as the upper limits, with
                // their own colour and title.
                List<WLConstSPECReader.DateResult> dDateList = dWLConst.GetDates(name, StartTime.Date, River.EndTime.Date);
                if (dDateList.Count > 0)
                {
                    double lastTime = 0;
                    for (int i = 0; i < dDateList.Count; i++)
                    {
                        double currentTime = 0;
                        if (dDateList.Count == i + 1)
                        {
                            currentTime = 0;
                        }
                        else
                        {
                            Date date = dDateList[i + 1].Date;
                            //--ToOADate--//
                            currentTime = date.ToOADate(dt.Year);
                        }
                        chart.AddMultiStaticLine("제약수위_하한(EL.m)", lastTime, currentTime, dDateList[i].Value, System.Drawing.Color.Purple);
                        lastTime = currentTime;
                    }
                }
            }
            catch (ArgumentException) { }
        }
    }
}
