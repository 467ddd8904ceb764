/*
 * Identifies a point on a chart series for event handlers: the series, its index and the point
 * index. Value reads selectSeries[valueIndex] on each access, so it reflects the series at that
 * moment. The point index itself is not exposed.
 */
using System;
using Steema.TeeChart.Styles;

namespace DRARODOR.Component
{
    /// <summary>
    /// ChartEventArgs의 요약 설명입니다.
    /// </summary>
    public class ChartSeriesValueEventArgs : EventArgs
    {
        private readonly Steema.TeeChart.Styles.Series selectSeries = null;
        private readonly int valueIndex = -1;
        private readonly int seriesIndex = -1;
        public ChartSeriesValueEventArgs(Steema.TeeChart.Styles.Series series,int seriesIndex, int valueIndex)
        {
            this.selectSeries = series;
            this.seriesIndex = seriesIndex;
            this.valueIndex = valueIndex;
        }
        public Series Series
        {
            get { return selectSeries; }
        }
        public int SeriesIndex
        {
            get { return this.seriesIndex; }
        }
        
        public SeriesXYPoint Value
        {
            get { return selectSeries[valueIndex]; }
        }
    }
}
