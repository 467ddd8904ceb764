/*
 * Extends a rainfall chart with a hover tooltip, a movable current-time marker, table-driven
 * series loading and pre/post series filtering. The tooltip text is built from the axis under the
 * pointer, choosing the custom axis or the left/right axes by vertical position. Loading a
 * DataTable refills every series and then runs AxisArrange with whatever DrawObject was assigned
 * beforehand. The visibility setter toggles series by the "-전" and "-후" markers in their titles.
 */
using System;
using System.Text;
using Draw.Core;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using DRARODOR.Component;

namespace COSFIM.Controls
{
    public class Chart : DRARODOR.Component.RainfallChart
    {
        public Chart()  { }

        /// <summary>
        /// Builds the tooltip for point e.Point by converting pixels back to axis values with
        /// CalcPosPoint; the bottom axis value is an OLE Automation date.
        /// </summary>
        protected override void OnCreateString(CreateStringEventArgs e)
        {
            System.Drawing.Point p = e.Point;
            System.Text.StringBuilder sb = new StringBuilder(256);

            // The top quarter of the plot area belongs to custom axis 0. For example, with
            // ChartRect.Y=50 and Height=400 the threshold is 100, so p.Y=120 gives 70 and reports
            // the custom axis.
            if ((p.Y - this.ChartRect.Y) < (this.ChartRect.Height * 0.25))
            {
                sb.Append("날짜: ");
                sb.AppendLine(DateTime.FromOADate(Axes.Bottom.CalcPosPoint(p.X)).ToString("yyyy-MM-dd HH:mm"));

                sb.Append(this.Axes.Custom[0].Title.Caption);
                sb.Append(": ");
                sb.AppendLine(this.Axes.Custom[0].CalcPosPoint(p.Y).ToString("0.00"));
            }
            else
            {
                sb.Append("날짜: ");
                sb.AppendLine(DateTime.FromOADate(Axes.Bottom.CalcPosPoint(p.X)).ToString("yyyy-MM-dd HH:mm"));

                // Hidden left or right axes add no line, so the text can hold only the date.
                if (Axes.Left.Visible == true)
                {
                    sb.Append(this.Axes.Left.Title.Caption);
                    sb.Append(": ");
                    sb.AppendLine(this.Axes.Left.CalcPosPoint(p.Y).ToString("0.00"));
                }

                if (Axes.Right.Visible == true)
                {
                    sb.Append(this.Axes.Right.Title.Caption);
                    sb.Append(": ");
                    sb.AppendLine(this.Axes.Right.CalcPosPoint(p.Y).ToString("0.00"));
                }
            }
            e.Text = sb.ToString();
        }

        /// <summary>
        /// Reads the first vertical static line as an OLE date; the setter keeps that line first by
        /// clearing all vertical lines before adding it.
        /// </summary>
        public DateTime CurrentTime
        {
            get
            {
                return DateTime.FromOADate(this.Vertical[0].Value);
            }

            set
            {
                this.Vertical.Clear();
                this.AddStaticLine("현재일시", value.ToOADate(), System.Drawing.Color.Coral, StaticLineMode.BeforeRestore_Beforebreak);
            }
        }

        Draw.Core.DrawObject drawObject;
        public Draw.Core.DrawObject DrawObject
        {
            get { return this.drawObject; }
            set { this.drawObject = value; }
        }

        public virtual System.Data.DataTable DataSource
        {
            set
            {
                // A null table is ignored and leaves the series and axis settings unchanged.
                if (value == null) return;

                this.Axes.Left.Automatic = true;
                this.Axes.Right.Automatic = true;
                this.Axes.Bottom.Automatic = true;

                // Repainting stays off while points are added and the axes are arranged, so the
                // chart redraws only once, at the end.
                this.AutoRepaint = false;

                for (int i = 0; i < this.Series.Count; i++)
                {
                    this.Series[i].Clear();
                    // Column 0 holds the timestamp and column i+1 holds the values for series i,
                    // so the table needs one value column per series.
                    foreach (System.Data.DataRow row in value.Rows)
                    {
                        DateTime dateTime = Convert.ToDateTime(row[0]);
                        double  d;
                        // Values that do not parse are skipped, which leaves a gap at that time
                        // instead of a zero.
                        if (double.TryParse(row[i + 1].ToString(), out d))
                            this.Series[i].Add(dateTime, d);
                    }
                }

                COSFIM.Controls.AxisArrange axisArrange = new COSFIM.Controls.AxisArrange();
                axisArrange.Arrange(this, this.drawObject);

                this.AutoRepaint = true;
            }
        }


        SeriesVisibleType type = SeriesVisibleType.All;
        public SeriesVisibleType SeriesVisibleType
        {
            get { return this.type; }
            set
            {
                this.type = value;

                switch (type)
                {
                    // All only makes hidden series visible; it hides nothing.
                    case SeriesVisibleType.All:
                        foreach (Steema.TeeChart.Styles.Series series in this.Chart.Series)
                        {
                            if (series.Visible == false) series.Visible = true;
                        }
                        break;


                    case SeriesVisibleType.Pre:
                        foreach (Steema.TeeChart.Styles.Series series in this.Chart.Series)
                        {
                            // IndexOf > 0 matches a marker only after the first character, so a
                            // title that begins with "-전" matches neither branch. Series without
                            // either marker keep their current visibility.
                            if (series.Title.IndexOf("-전") > 0)
                            {
                                series.Visible = true;
                            }
                            else if (series.Title.IndexOf("-후") > 0)
                            {
                                series.Visible = false;
                            }
                        }
                        break;


                    case SeriesVisibleType.Post:
                        foreach (Steema.TeeChart.Styles.Series series in this.Chart.Series)
                        {
                            if (series.Title.IndexOf("-전") > 0)
                            {
                                series.Visible = false;
                            }
                            else if (series.Title.IndexOf("-후") > 0)
                            {
                                series.Visible = true;
                            }
                        }
                        break;

                    default: break;
                }
            }
        }
    }
}
