/*
 * Shows a scrolling grid of result charts for one river. Assigning a River in connection mode
 * shows a progress window and runs DrawCharts on an InternalThread. DrawCharts moves itself onto
 * the UI thread and reads the river's result names from BASIN.SPEC. It builds one TotalFormChart
 * per name, with its drawer chosen by dam, power dam or other, then shares axis ranges across the
 * charts and lays them out in two columns. ThreadEnd hides the progress window once the thread
 * finishes, and chart clicks are forwarded through ChartClick.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DRARODOR.Configuration;
using DRARODOR.Data;
using DRARODOR.Component;
using DRARODOR.Process;
using DRARODOR.Forms;
using COSFIM.Data;
using COSFIM.Shared;

using Steema.TeeChart;
using COSFIM.Forms.DrawGraph;
using Draw.Core;
using Draw.Other;
using COSFIM.Controls;
using COSFIM.IO.SPEC;
using System.IO;
using COSFIM.IO;
using System.Linq;
using System.Reflection;


namespace COSFIM.Forms.Sub
{
    class TotalForm : DRARODOR.Forms.BaseForm
    {
        #region Member Variable

        public event EventHandler ChartClick;

        private IContainer components;
        private River river;
        /// <summary>
        /// Created on the first connection-mode assignment and reused afterwards, so only one
        /// ThreadEnd handler is attached.
        /// </summary>
        private InternalThread inThread;
        /// <summary>
        /// Holds the charts now on the form; each DrawCharts run removes them all and rebuilds the
        /// list.
        /// </summary>
        private List<TotalFormChart> chartList = new List<TotalFormChart>();
        private ProgressForm pForm = new ProgressForm();

        #endregion

        # region Constructor and Destructor

        public TotalForm()
        {
            try
            {
                InitializeComponent();
                pForm.Owner = this;                
            }
            catch(Exception ex)
            {
                // Setup errors are traced, not thrown, so the form is still created.
                this.TraceWriter(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Constructor and Destructor
        
        #region Windows Form Designer Generated Code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TotalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(808, 734);
            this.Name = "TotalForm";
            this.Text = "통합모의 결과";
            this.ResumeLayout(false);
        }

        #endregion

        #region Method

        /// <summary>
        /// Picks a BaseDrawGraph subclass from the shape's type name, then lets it add the series
        /// and build the data table. An unknown type leaves the chart with its series cleared and
        /// its data source unchanged.
        /// </summary>
        public void DataBinding(TotalFormChart chart, DrawObject shape)
        {
            try
            {
                chart.CurrentTime = river.CurrentData.CurrentTime.Date;
                chart.Series.Clear();

                BaseDrawGraph dr = null;

                switch (shape.TypeName)
                {
                    case "Draw.Other.DelayDam":

                        // Drops the text up to the first space, which removes the "Cnn " prefix
                        // that DrawCharts adds to power dam names; a name without a space is kept
                        // whole.
                        chart.Title = shape.Name.Substring(shape.Name.IndexOf(" ") + 1);
                        dr = new PowerDamDrawGraph(river, river.StartTime);
                        break;
                    case "Draw.Other.ReservoirDam":
                        
                        chart.Title = shape.Name;
                        dr = new DamDrawGraph(river, river.StartTime);
                        break;
                    case "Draw.Other.OBSWL":

                        chart.Title = $@"하류 - {shape.Name} 수위국";
                        dr = new HnOBSWLDrawGraph(river, river.StartTime);
                        break;
                    default:
                        break;
                }

                if (dr != null)
                {
                    dr.ChartAddSeries(shape.Name, chart);
                    chart.DataSource = dr.CreateDataTable(shape.Name, 0);
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        void Chart_Click(object sender, EventArgs e)
        {
            if(ChartClick!=null)
            {
                // The clicked chart is passed on as the sender.
                ChartClick(sender, e);
            }
        }

        void ThreadEnd(object sender, EventArgs e)
        {
            // The thread raises MethodEnded off the UI thread, so the refresh and hide are
            // marshalled through Invoke.
            this.Invoke(new System.Windows.Forms.MethodInvoker(() => {
                this.Refresh();
                pForm.Hide();
            }));
        }

        void DrawChartsInvoke()
        {
            foreach (TotalFormChart chart in chartList)
            {
                Controls.Add(chart);
            }
        }

        /// <summary>
        /// BASIN.SPEC 파일을 읽어 별도의 스레드에서 차트를 그린다.
        /// </summary>
        void DrawCharts()
        {
            // Re-running through Invoke makes the whole body run on the UI thread, even though
            // InternalThread calls it from the worker.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(DrawCharts));
                return;
            }
            
            // Stops two runs from rebuilding chartList at the same time.
            lock (this)
            {
                try
                {
                    this.SuspendLayout();

                    // 기존 차트들을 모두 지운다.
                    foreach (TotalFormChart chart in chartList)
                    {
                        Controls.Remove(chart);
                    }
                    chartList.Clear();
                    
                    // BASIN.SPEC파일을 읽어 들인다.
                    BasinSPECReader reader = new BasinSPECReader(@"C:\COSFIM\GUI\BASIN.SPEC");
                    var result = reader[river.Name].TotalResultList.ToArray();

                    if (result.Length == 0)
                    {
                        // An empty list returns early, but the finally block still lays out the
                        // now empty chart list.
                        return;
                    }

                    // An odd count is padded with an empty name, so the two columns have the same
                    // number of charts; 5 names become 6, and the last one is hidden.
                    if (result.Length % 2 == 1)
                    {
                        Array.Resize(ref result, result.Length + 1);
                        result[result.Length - 1] = string.Empty;
                    }

                    var xAxisData = new AxisData();
                    var yAxisData = new AxisData();
                    // Integer progress step per chart; with 6 charts it is 13, so progress reaches
                    // 78 before the final 100.
                    int p = 80 / result.Length;
                    
                    for(int i = 0; i < result.Length; i++)
                    {
                        var chart = new TotalFormChart(xAxisData, yAxisData);
                        chart.BackColor = Color.FromArgb(240, 255, 252);
                        chart.Click += new EventHandler(Chart_Click);
                        chart.Tag = i;

                        DrawObject shape = null;
                        // The checks run in this order: dam, then power dam, and any other name
                        // becomes an observation water-level shape.
                        if (river.IsDam(result[i]))
                        {
                            shape = new ReservoirDam();
                        }
                        else if (river.IsPowDam(result[i]))
                        {
                            shape = new DelayDam();

                            string path = river.HData.FileHeadPath + "MF.PLT";
                            if (File.Exists(path))
                            {
                                // Counts the power dams before the matching name to get its
                                // 0-based position; if no name matches, the index equals the
                                // number of dams.
                                int index = 0;
                                foreach (var item in river.HData.PowerDam.Dam)
                                {
                                    if (item.Name == result[i])
                                    {
                                        break;
                                    }
                                    index++;
                                }

                                PltReader pltReader = new PltReader(path, river.HData.CurrentTime.Year);
                                // The PLT lookup is 1-based and its result is shifted by one; a
                                // returned 2 renames the entry "C03 name".
                                result[i] = $@"C{(pltReader[1].GetIndexFromPowDamName(index + 1) + 1).ToString("00")} {result[i]}";
                            }
                        }
                        else
                        {
                            shape = new OBSWL();
                        }

                        shape.Name = result[i];
                        
                        // Charts 0, 4, 8 and so on hide their bottom axis.
                        if (i % 4 == 0)
                        {
                            chart.Axes.Bottom.Visible = false;
                        }

                        DataBinding(chart, shape);
                        chart.Show();

                        if (string.IsNullOrEmpty(result[i]))
                        {
                            // The padding chart is still added, so the layout keeps both columns
                            // even.
                            chart.Visible = false;
                        }
                        
                        chartList.Add(chart);

                        pForm.Value = (i + 1) * p;
                    }

                    // MAX, MIN 값을 설정
                    foreach (var item in chartList)
                    {
                        if (item.Axes.Custom.Count > 0)
                        {
                            // Every chart was built with these same two AxisData objects, so the
                            // ranges gathered here are shared by all of them.
                            xAxisData.GetData(item.Axes.Custom[0]);
                        }
                        
                        yAxisData.GetData(item.Axes.Right);
                    }

                    this.Invoke(new MethodInvoker(DrawChartsInvoke));

                    pForm.Value = 100;
                    pForm.Text = "통합모의 결과 읽기를 완료 했습니다.";
                }
                catch (Exception ex)
                {
                    this.TraceWriter(ex);
                }
                finally
                {
                    // Each chart gets half the form width and a quarter of its height, less the
                    // margins.
                    Size size = new Size((this.Width - 10) / 2 - 0, (this.Height - 40) / 4 - 0);

                    for (int i = 0; i < chartList.Count; i++)
                    {
                        chartList[i].Size = size;

                        // With 6 charts, indices 0 to 2 go in the left column (x = 0) and 3 to 5
                        // in the right (x = Width / 2); y steps down by one chart height for each
                        // row.
                        int x = (int)Math.Floor(i / Math.Floor((double)(chartList.Count / 2))) * this.Width / 2;
                        int y = (i % (chartList.Count / 2)) * size.Height;

                        chartList[i].Location = new Point(x, y);
                        chartList[i].Legend.Visible = false;
                    }
                    this.Size = new Size(this.Width + 10, this.Height);
                    this.ResumeLayout(true);
                }
            }
        }

        #endregion

        #region Property

        /// <summary>
        /// 모든 차트의 시리즈 표시 방식을 설정한다.
        /// </summary>
        public SeriesVisibleType SeriesVisibleTypeChanged
        { 
            set
            {
                try
                {
                    // The type applies only to charts already in chartList; charts built by a
                    // later DrawCharts keep their own setting.
                    foreach (TotalFormChart chart in chartList)
                    {
                        chart.SeriesVisibleType = value;
                    }
                }
                catch (Exception ex)
                {
                    this.TraceWriter(ex);
                }
            }
        }
        
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            // Setting a river in connection mode shows the progress window and starts the chart
            // thread.
            set
            {
                try
                {
                    base[index] = value;
                    // Other work here reads the river from this field, so it must be set before
                    // DrawCharts runs.
                    river = value as River;

                    if (river.IsConnectionMode())
                    {
                        pForm.Text = "통합모의 결과를 읽고 있습니다.";
                        // ProgressForm's ShowDialog shows the window and returns at once, so the
                        // thread below starts while it is shown.
                        pForm.ShowDialog();

                        // The thread is created once and later given a new Method, so each
                        // assignment starts the same thread object again.
                        if (inThread == null)
                        {
                            inThread = new InternalThread(new MethodInvoker(DrawCharts));
                            inThread.MethodEnded += new EventHandler(ThreadEnd);
                        }
                        else
                        {
                            inThread.Method = new MethodInvoker(DrawCharts);
                        }

                        inThread.Start();
                    }
                }
                catch (Exception ex)
                {
                    this.TraceWriter(ex);
                }
            }
        }

        #endregion
    }
}
