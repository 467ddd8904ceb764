/*
 * Delegate signatures for chart events about series values, descriptions and created strings.
 */
using System.Windows.Forms;
using Steema.TeeChart.Styles;

namespace DRARODOR.Component
{
    public delegate void ChartSeriesValueHandler(object sender, ChartSeriesValueEventArgs e);
    public delegate void ChartEventHandler(object sender, ChartDescriptionEventArgs e);
    public delegate void ChartCreatedStringHandler(object sender, CreateStringEventArgs e);
}
