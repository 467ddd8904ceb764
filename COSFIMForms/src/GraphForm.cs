/*
 * Shows one drawing object's results as a chart and a table, switched by two tabs. The indexer
 * setter must run first: it stores the River and the first current data, which every binding call
 * reads. DataBinding(int) picks a graph builder from the object's TypeName and from whether the
 * river is in single mode with OptionData (StreamBinding) or not (DownStreamBinding). The builder
 * adds chart series, and its DataTable goes through the DataTable setter to both the chart and the
 * sheet. The parameterless DataBinding rebinds with the last index while keeping series visibility
 * and any fixed axis ranges. Failures go to TraceWriter and the binding methods return false.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;

using Draw.Core;

using FarPoint.Win.Spread;

using DRARODOR;
using DRARODOR.Data;
using COSFIM.Data;
using COSFIM.Controls;
using COSFIM.Forms.DrawGraph;

using DRARODOR.Configuration;
using Exception = System.Exception;

namespace COSFIM.Forms
{
    public partial class GraphForm : DRARODOR.Forms.BaseForm
    {
        /// <summary>
        /// Set once in the constructor; its TypeName selects the graph builder and its Name feeds
        /// titles, table creation and series names.
        /// </summary>
        private DrawObject drawObject = null;
        private River river = null;
        /// <summary>
        /// Filled only on the first indexer assignment that finds it null; later assignments
        /// replace river but keep this value.
        /// </summary>
        private BaseOptionData currentData = null;
        private SimpleDateTime dateTime = null;
        /// <summary>
        /// Stays -1 until DataBinding(int) runs; the parameterless overload reuses whatever was
        /// stored last.
        /// </summary>
        private int dssIndex = -1;

        public GraphForm(DrawObject obj)
        {
            // Any exception here is only traced, so the form can still open with the setup only
            // partly applied.
            try
            {
                InitializeComponent();
                this.drawObject = obj;

                chart.Legend.Gradient.Visible = false ;
                // Styles the first custom axis so that no pen, grid or ticks are drawn; it is
                // indexed directly as Custom[0].
                chart.Axes.Custom[0].AxisPen.Visible = true;
                chart.Axes.Custom[0].AxisPen.Width = 0 ;
                chart.Axes.Custom[0].AxisPen.Visible = false ;
                chart.Axes.Custom[0].Grid.Visible = false ;
                chart.Axes.Custom[0].MinorTicks.Visible = false ;
                chart.Axes.Custom[0].Ticks.Visible = false ;
                chart.Axes.Custom[0].TicksInner.Visible = false ;

                sheet_DetailView.ActiveSheet.RowHeaderVisible = false;

                // The image order, graph at 0 and table at 1, matches the ImageIndex values set on
                // the two tab pages below.
                ImageList imglist = new ImageList();
                imglist.Images.Add(Properties.Resources.graph);
                imglist.Images.Add(Properties.Resources.table);


                tabControl.ImageList = imglist;
                tabPage_Graph.ImageIndex = 0;
                tabPage_Table.ImageIndex = 1;
                this.Icon = Properties.Resources.graph1 ;
                // Replaces the designer's "0.0" format, so values are shown with up to two
                // decimals.
                chart.ChartLineFormat = "0.##";
                
            }
            catch (Exception exp)
            {
                TraceWriter(exp);
            }
        }

        public DrawObject DrawObject
        {
            get { return this.drawObject; }
        }

        public bool IsUpStream
        {
            get
            {
                // Uses the same test as DataBinding(int), so it is true exactly when StreamBinding
                // would be chosen; river must already be set through the indexer.
                if (river.IsSingleMode() && this.currentData is OptionData) return true;
                return false;
            }
        }

        public string DrawObjectTypeName { get { return this.drawObject.TypeName; } }

        public DateTime CurrentTime
        {
            get { return this.chart.CurrentTime; }
            set { this.chart.CurrentTime = value; }
        }

        public string ChartTitle
        {
            get { return this.chart.Title; }
            set { this.chart.Title = value; }
        }

        public string CurrentDataName
        {
            get { return this.currentData.Name; }
        }

        DataTable DataTable
        {
            // Returns null when the sheet's source is not a DataTable.
            get { return this.sheet_DetailView.ActiveSheet.DataSource as DataTable; }
            set 
            {
                try
                {
                    // Binds the same table to the chart and the sheet, so both tabs always show
                    // the same data.
                    chart.DrawObject = this.drawObject;
                    chart.DataSource = value;

                    this.sheet_DetailView.ActiveSheet.DataSource = value;
                    // Column 0 is the date-time column set up in the designer; it is dimmed and
                    // locked so users cannot edit it.
                    this.sheet_DetailView.ActiveSheet.Columns[0].BackColor = System.Drawing.Color.DimGray;
                    this.sheet_DetailView.ActiveSheet.Columns[0].ForeColor = System.Drawing.Color.White;
                    this.sheet_DetailView.ActiveSheet.Columns[0].Locked = true;

                    for (int i = 1; i < this.sheet_DetailView.ActiveSheet.Columns.Count; i++)
                        this.sheet_DetailView.ActiveSheet.Columns[i].Width = 120f;

                    SheetDecimalPlaceManager manager = new SheetDecimalPlaceManager() ;
                    manager.SetApply(this.sheet_DetailView.ActiveSheet);

                    // When TimeUnit is 1440 the bottom labels show month and day, otherwise day
                    // and hour; ValueFormat is kept the same.
                    chart.Axes.Bottom.Labels.DateTimeFormat = river.TimeUnit != 1440 ? "dd일HH시" : "MM월dd일";
                    chart.Axes.Bottom.Labels.ValueFormat = chart.Axes.Bottom.Labels.DateTimeFormat;
                    
                }
                catch (Exception exp)
                {
                    TraceWriter(exp);
                }
            }
        }

        public Chart Chart { get { return chart; } }

        public BaseOptionData CurrentData
        {
            get { return this.currentData; }
        }

        public River River
        {
            get { return this.river; }
        }

        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                try
                {
                    // The base class stores the value first; a value that is not a River leaves
                    // river null.
                    base[index] = value;

                    this.river = value as River;

                    // Only the first assignment takes river.CurrentData, so later rivers do not
                    // change which data the form treats as current.
                    if (this.currentData == null)
                        this.currentData = this.river.CurrentData;
                }
                catch (Exception exp)
                {
                    TraceWriter(exp);
                }
            }
        }

        public bool DataBinding()
        {
            try
            {
                // Row 0 holds the left axis, row 1 the right axis and row 2 Custom[0]; columns
                // hold minimum, maximum and increment.
                double[][] rangeValuesArray = null;
                if (chart.IsAxisFix)
                {
                    rangeValuesArray = new double[3][];
                    for (int i = 0; i < rangeValuesArray.Length; i++)
                        rangeValuesArray[i] = new double[3];

                    rangeValuesArray[0][0] = chart.Axes.Left.Minimum;
                    rangeValuesArray[0][1] = chart.Axes.Left.Maximum;
                    rangeValuesArray[0][2] = chart.Axes.Left.Increment;

                    rangeValuesArray[1][0] = chart.Axes.Right.Minimum;
                    rangeValuesArray[1][1] = chart.Axes.Right.Maximum;
                    rangeValuesArray[1][2] = chart.Axes.Right.Increment;

                    rangeValuesArray[2][0] = chart.Axes.Custom[0].Minimum;
                    rangeValuesArray[2][1] = chart.Axes.Custom[0].Maximum;
                    rangeValuesArray[2][2] = chart.Axes.Custom[0].Increment;
                }

                // Visibility is saved by position, because the rebind clears and re-adds all
                // series.
                bool[] visibles = new bool[chart.Series.Count];
                for (int i = 0; i < chart.Series.Count; i++)
                    visibles[i] = chart.Series[i].Visible;

                // Reuses the stored index, which is -1 if DataBinding(int) never ran.
                bool result = DataBinding(this.dssIndex);

                // Restores only up to the smaller count: with 4 saved flags and 3 new series, only
                // series 0 to 2 are restored.
                for (int i = 0, iLength = (visibles.Length < chart.Series.Count ? visibles.Length : chart.Series.Count); i <= iLength - 1; i++)
                    chart.Series[i].Visible = visibles[i];

                // Writes back the ranges captured before the rebind, over whatever values the
                // rebind left.
                if (chart.IsAxisFix)
                {
                    chart.Axes.Left.Minimum = rangeValuesArray[0][0];
                    chart.Axes.Left.Maximum = rangeValuesArray[0][1];
                    chart.Axes.Left.Increment = rangeValuesArray[0][2];

                    chart.Axes.Right.Minimum = rangeValuesArray[1][0];
                    chart.Axes.Right.Maximum = rangeValuesArray[1][1];
                    chart.Axes.Right.Increment = rangeValuesArray[1][2];

                    chart.Axes.Custom[0].Minimum = rangeValuesArray[2][0];
                    chart.Axes.Custom[0].Maximum = rangeValuesArray[2][1];
                    chart.Axes.Custom[0].Increment = rangeValuesArray[2][2];
                }

                return result;
            }
            catch (Exception exp)
            {
                TraceWriter(exp);
            }

            return false;
        }

        /// <summary>
        /// Records the index for later rebinds even when binding fails. It returns false when no
        /// builder matches the TypeName or when an exception is traced.
        /// </summary>
        public bool DataBinding(int dssIndex)
        {
            this.dssIndex = dssIndex;

            try
            {
                // Uses only the date part, so the chart's current time falls on midnight of the
                // current data's day.
                this.CurrentTime = this.river.CurrentData.CurrentTime.Date;
                this.dateTime = new SimpleDateTime(this.river.CurrentData.StartTime);

                // Clears the series before the builder adds its own, so each bind starts from an
                // empty chart.
                chart.Series.Clear();

                BaseDrawGraph drawGraph = null ;
                if (river.IsSingleMode())
                {
                    if (this.currentData is OptionData)
                        drawGraph = StreamBinding(this.river, this.dateTime);
                    else
                        drawGraph = DownStreamBinding(this.river, this.dateTime);
                }
                else
                {
                    drawGraph = DownStreamBinding(this.river, this.dateTime);
                }

                if (drawGraph != null)
                {
                    drawGraph.ChartAddSeries(drawObject.Name, this.Chart);
                    // The suffix is formatted with "_00", so index 3 adds "_03". The case branches
                    // reset Text and ChartTitle on each bind, so the suffix is added only once per
                    // bind.
                    if (dssIndex > 0)
                    {
                        this.Text += dssIndex.ToString("_00");

                        this.ChartTitle += dssIndex.ToString("_00");
                    }
                    // Goes through the DataTable setter, which also applies column styles, decimal
                    // places and axis label formats.
                    this.DataTable = drawGraph.CreateDataTable(this.drawObject.Name, dssIndex);
                    return true;
                }
            }
            catch (Exception exp)
            {
                TraceWriter(exp);
            }

            return false;
        }

        /// <summary>
        /// Used only in single mode when currentData is an OptionData. The reservoir dam builder
        /// takes the river, while the others take currentData. An unmatched TypeName returns null
        /// and leaves the titles unchanged.
        /// </summary>
        private BaseDrawGraph StreamBinding(River river, SimpleDateTime time)
        {
            BaseDrawGraph drawGraph = null;
            switch (this.drawObject.TypeName)
            {
                case "Draw.Other.ReservoirDam":
                    this.ChartTitle = this.drawObject.Name ;
                    this.Text = this.drawObject.Name;
                    drawGraph = new DamDrawGraph(river, time);
                    break;
                case "Draw.Other.SmallBasin":
                    this.ChartTitle = string.Format("{0} 유역 - 소유역 {1}", this.currentData.Name, this.drawObject.Name);
                    this.Text = "소유역 " + this.drawObject.Name;
                    drawGraph = new SmallBasinDrawGraph(this.currentData as OptionData, time);
                    break;
                case "Draw.Other.Channel":
                    this.ChartTitle = string.Format("{0} 유역 - 하도 {1}", this.currentData.Name, this.drawObject.Name);
                    this.Text = "하도 " + this.drawObject.Name;
                    drawGraph = new ChannelDrawGraph(this.currentData as OptionData, time);
                    break;
                case "Draw.Other.OBSWL":
                    this.ChartTitle = string.Format("{0} 유역 - {1} 수위국", this.currentData.Name, this.drawObject.Name);
                    this.Text = this.drawObject.Name;
                    drawGraph = new OBSWLDrawGraph(this.currentData as OptionData, time);
                    break;
            }
            return drawGraph;
        }

        /// <summary>
        /// Every builder here takes the whole river, and DelayDam is handled only on this path.
        /// </summary>
        private BaseDrawGraph DownStreamBinding(River river, SimpleDateTime time)
        {
            BaseDrawGraph drawGraph = null;
            switch (this.drawObject.TypeName)
            {
                case "Draw.Other.DelayDam":
                    // Keeps the text after the first space, so "12 Name" gives "Name"; a name with
                    // no space stays whole, since IndexOf returns -1.
                    this.ChartTitle = this.drawObject.Name.Substring(this.drawObject.Name.IndexOf(" ") + 1);
                    this.Text = this.ChartTitle;
                    drawGraph = new PowerDamDrawGraph(river, time);
                    break;
                case "Draw.Other.ReservoirDam":
                    this.ChartTitle = this.drawObject.Name;
                    this.Text = this.drawObject.Name;
                    drawGraph = new DamDrawGraph(river, time);
                    break;
                case "Draw.Other.SmallBasin":
                    this.ChartTitle = "하류 - 소유역 " + this.drawObject.Name;
                    this.Text = "소유역 " + this.drawObject.Name;
                    drawGraph = new HnSmallBasinDrawGraph(river, time);
                    break;
                case "Draw.Other.Channel":
                    String channelName = this.drawObject.Name;
                    // Drops the first character, so "C12" becomes "12" in both the title and the
                    // window text.
                    channelName = channelName.Substring(1);
                    this.ChartTitle = "하류 - 하도 " + channelName;
                    this.Text = "하도 " + channelName;
                    drawGraph = new HnChannelDrawGraph(river, time);
                    break;
                case "Draw.Other.OBSWL":
                    this.ChartTitle = string.Format("하류 - {0} 수위국", this.drawObject.Name);
                    this.Text = this.drawObject.Name;
                    drawGraph = new HnOBSWLDrawGraph(river, time);
                    break;
            }

            return drawGraph;
        }
    }
}
