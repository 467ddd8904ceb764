/*
 * Declares the delegate signatures for the chart component's events; ChartCreatedStringHandler is
 * the type of ChartDescript.CreatedString, whose handlers may rewrite the tooltip text before it
 * is shown.
 */
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DRARODOR.Component;

namespace DRARODOR.Component
{
    public delegate void ChartEventHandler(object sender, ChartEventArgs e);
    public delegate void ChartCreatedStringHandler(object sender, CreateStringEventArgs e);
    #region delegate
	public delegate void ChartDescriptionEventHandler(object sender, ChartDescriptionEventArgs e);
	public delegate void ChartSeriesValueEventHandler(object sender, ChartSeriesValueEventArgs e);
    #endregion
}
