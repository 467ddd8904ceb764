/*
 * Sets an axis range that covers both the plotted data and the values of a collection of static
 * lines, which the water level managers then widen further.
 */
using System;
using System.Windows.Forms;
using DRARODOR.Component;

namespace COSFIM.Controls
{
	public class MinMaxAxisManager : BaseAxisManager
    {
        /// <summary>
        /// Both start at the opposite extremes, so with no lines, or with the parameterless
        /// constructor, Calc falls back to the data range alone.
        /// </summary>
        private double maxStaticLineValue = Double.MinValue;
        private double minStaticLineValue = Double.MaxValue;

        public MinMaxAxisManager()
        {
        }

        public MinMaxAxisManager(ChartLineCollection staticLineList)
            : this()
        {
            for (int i = 0; i < staticLineList.Count; i++)
            {
                maxStaticLineValue = Math.Max(staticLineList[i].Value, maxStaticLineValue);
            }

            for (int i = 0; i < staticLineList.Count; i++)
            {
                minStaticLineValue = Math.Min(staticLineList[i].Value, minStaticLineValue);
            }
        }

		public override void Calc(Steema.TeeChart.Axis axis){
			axis.Automatic = false;
			axis.Maximum = Math.Max(maxStaticLineValue, axis.MaxYValue);
            axis.Minimum = Math.Min(minStaticLineValue, axis.MinYValue);
		}
	}
}
