/*
 * Sets axis ranges on a combined chart and keeps running maxima in two shared AxisData objects, so
 * calling Arrange on several charts leaves each object holding the largest rainfall or flux axis
 * seen.
 */
using System;
using Steema.TeeChart.Styles;
using Steema.TeeChart;
using COSFIM.Controls;

namespace COSFIM.Forms.Sub
{
    internal class TotalFormChartArrange
    {
        private AxisData rainfall, flux;

        public TotalFormChartArrange(AxisData rainfall, AxisData flux)
        {
            this.rainfall = rainfall;
            this.flux = flux;
        }

        public void Arrange(TotalFormChart chart)
        {
            string chartTitle = chart.Title;

            // The first custom axis is treated as the rainfall axis, and it is compared only when
            // one exists.
            if (chart.Axes.Custom.Count > 0)
            {
                RainFallAxisManager ram = new RainFallAxisManager();
                ram.Calc(chart.Axes.Custom[0]);
                if (rainfall.Maximum < chart.Axes.Custom[0].Maximum)
                {
                    rainfall.SetData(chart.Axes.Custom[0]);
                }
            }
            // Titles containing "댐" use WaterLevelAxisManager and all others use
            // ObsWaterLevelAxisManager; both are given the chart's orientation.
            if (chart.Title.IndexOf("댐") > -1)
            {
                WaterLevelAxisManager sw = new WaterLevelAxisManager(chart.Horizontal);
                sw.Calc(chart.Axes.Left);
            }
            else
            {
                ObsWaterLevelAxisManager sw = new ObsWaterLevelAxisManager(chart.Horizontal);
                sw.Calc(chart.Axes.Left);
            }
            FluxAxisManager fm = new FluxAxisManager();
            fm.Calc(chart.Axes.Right);
            if (flux.Maximum < chart.Axes.Right.Maximum)
            {
                flux.SetData(chart.Axes.Right);
            }
        }
    }
}
