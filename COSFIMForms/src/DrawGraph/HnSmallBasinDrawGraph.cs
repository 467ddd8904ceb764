using System;
using System.Data;
using System.IO;

using DRARODOR.Component;
using DRARODOR.Data;
using DRARODOR.COSFIM;

using COSFIM.Data;
using COSFIM.IO;
using Steema.TeeChart.Styles;
using DataRow = System.Data.DataRow;

namespace COSFIM.Forms.DrawGraph
{
    /// <summary>
    /// 하류(수계) 소유역의 관측우량, 유효우량, 유입량을 하류 자료(HData)의 SUB-Q 출력 파일에서 그린다.
    /// </summary>
    class HnSmallBasinDrawGraph : BaseDrawGraph
    {
        public HnSmallBasinDrawGraph(River river, SimpleDateTime startTime) : base(river, startTime) { }

        /// <summary>
        /// 우량 두 계열과 유입량 계열을 만든다. 유입량은 왼쪽 축에 둔다.
        /// </summary>
        public override void ChartAddSeries(string name, RainfallChart chart)
        {
            chart.VolumeSeriesCreate("관측우량", System.Drawing.Color.DarkCyan);
            chart.VolumeSeriesCreate("유효우량", System.Drawing.Color.Brown);
            chart.UseXValueDateTime = true;
            chart.LineSeriesCreate("유입량", System.Drawing.Color.Green, VerticalAxis.Right);

            for (int i = 2; i < chart.Series.Count; i++)
            {
                chart.Series[i].VertAxis = VerticalAxis.Left;
            }

            chart.Axes.Left.Title.Caption = "유량(㎥/s)";
            chart.Axes.Right.Visible = false;
        }

        /// <summary>
        /// 하류 SUB-Q 파일(dssIndex가 0이 아니면 _nn 접미사)에서 이름(1부터 시작하는 소유역 번호)의 자료를 읽는다.
        /// 파일이 없으면 null을 돌려준다.
        /// </summary>
        public override DataTable CreateDataTable(string name, int dssIndex)
        {
            DataTable table = new DataTable();
            table.Columns.Add("월일시분", typeof(DateTime));
            table.Columns.Add("관측우량(mm)", typeof(double));
            table.Columns.Add("유효우량(mm)", typeof(double));
            table.Columns.Add("유입량(㎥/s)", typeof(double));

            HOptionData hData = this.River.HData;
            string path = dssIndex == 0
                ? $@"C:\COSFIM\WRKSPACE\{hData.FileCode}SUB-Q.OUT"
                : $@"C:\COSFIM\WRKSPACE\{hData.FileCode}SUB-Q_{dssIndex.ToString("00")}.OUT";

            if (!File.Exists(path)) return null;

            BaseReader reader = new SUB_QReader(path);
            int i_name = int.Parse(name) - 1;

            // 한 시간 단계마다 관측, 유효, 유입 세 값이 이어진다.
            for (int i = 0; i < reader[0][0].Count / 3; i++)
            {
                DataRow row = table.NewRow();
                row[0] = StartTime.Date.AddMinutes(hData.TimeUnit * i);
                row[1] = reader[0][i_name][i * 3];
                row[2] = reader[0][i_name][i * 3 + 1];
                row[3] = reader[0][i_name][i * 3 + 2];
                table.Rows.Add(row);
            }

            return table;
        }
    }
}
