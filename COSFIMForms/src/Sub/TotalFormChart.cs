using System;
using System.Data;
using COSFIM.Controls;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// 통합모의 결과(TotalForm)의 차트. 자료를 넣은 뒤 TotalFormChartArrange로 축을 정리하여
    /// 모든 차트가 같은 강우·유량 축 범위를 공유하게 한다.
    /// </summary>
    internal class TotalFormChart : COSFIM.Controls.Chart
    {
        private TotalFormChartArrange arrange;

        /// <summary>
        /// xAxisData는 강우 축, yAxisData는 유량 축의 공유 범위이다.
        /// </summary>
        public TotalFormChart(AxisData xAxisData, AxisData yAxisData)
        {
            this.arrange = new TotalFormChartArrange(xAxisData, yAxisData);
        }

        /// <summary>
        /// 0열은 시간, i+1열은 i번째 계열의 값이다. null은 무시한다.
        /// </summary>
        public override DataTable DataSource
        {
            set
            {
                if (value == null) return;

                this.AutoRepaint = false;
                for (int i = 0; i < this.Series.Count; i++)
                {
                    foreach (DataRow row in value.Rows)
                    {
                        double d;
                        if (double.TryParse(row[i + 1].ToString(), out d))
                            this.Series[i].Add(Convert.ToDateTime(row[0]), d);
                    }
                }
                this.arrange.Arrange(this);
                this.AutoRepaint = true;
            }
        }
    }
}
