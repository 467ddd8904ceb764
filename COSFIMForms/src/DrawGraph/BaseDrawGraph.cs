/*
 * Abstract base for chart builders that holds a river and a start time fixed at construction.
 * Subclasses turn a name and an index into a table of timed rows and add the matching series to a
 * rainfall chart.
 */
using COSFIM.Data;
using DRARODOR.Data;
using System.Data;
using COSFIM.IO;
using DRARODOR.Component;

namespace COSFIM.Forms.DrawGraph
{
    /// <summary>
    /// 자료 종류에 따른 column을 결정하고 chart 설정
    /// 자료 출력
    /// </summary>
    abstract class BaseDrawGraph
    {
        #region Definition
        
        River river;
        SimpleDateTime time;

        #endregion

        #region Constructor

        protected BaseDrawGraph(River river, SimpleDateTime startTime)
        {
            this.river = river;
            this.time = startTime;
        }

        #endregion

        #region Property
        public River River
        {
            get { return river; }
        }

        public SimpleDateTime StartTime
        {
            get { return time; }
        }

        #endregion

        #region Method

        /// <summary>
        /// ChannelDrawGraph returns null from this method when one of its output files does not
        /// exist.
        /// </summary>
        public abstract DataTable CreateDataTable(string name, int dssIndex);

        public abstract void ChartAddSeries(string name, RainfallChart chart);

        #endregion

    }
}
