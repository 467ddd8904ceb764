namespace COSFIM.Forms
{
    partial class GraphForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private FarPoint.Win.Spread.FpSpread sheet_DetailView;
        private FarPoint.Win.Spread.SheetView sheet_DetailView_Sheet1;

        private COSFIM.Controls.Chart chart;

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_Graph;
        private System.Windows.Forms.TabPage tabPage_Table;

        private Steema.TeeChart.Styles.Volume Volume1;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance7 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType7 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            this.chart = new COSFIM.Controls.Chart();
            this.Volume1 = new Steema.TeeChart.Styles.Volume();
            this.sheet_DetailView = new DRARODOR.Component.Sheet();
            this.sheet_DetailView_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_Graph = new System.Windows.Forms.TabPage();
            this.tabPage_Table = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_DetailView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_DetailView_Sheet1)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage_Graph.SuspendLayout();
            this.tabPage_Table.SuspendLayout();
            this.SuspendLayout();
            // 
            // chart
            // 
            this.chart.Aspect.View3D = false;
            this.chart.Axes.Bottom.Automatic = false;
            this.chart.Axes.Bottom.AutomaticMaximum = false;
            this.chart.Axes.Bottom.AutomaticMinimum = false;
            this.chart.Axes.Bottom.AxisPen.Visible = false;
            this.chart.Axes.Bottom.AxisPen.Width = 0;
            this.chart.Axes.Bottom.Labels.DateTimeFormat = "dd일HH시";
            this.chart.Axes.Bottom.Labels.OnAxis = false;
            this.chart.Axes.Bottom.Labels.Separation = 25;
            this.chart.Axes.Bottom.Labels.ValueFormat = "dd일HH시";
            this.chart.Axes.Bottom.Maximum = 39;
            this.chart.Axes.Bottom.Minimum = 0;
            this.chart.Axes.Bottom.MinorTicks.Visible = false;
            this.chart.Axes.Bottom.Ticks.Visible = false;
            this.chart.Axes.Bottom.Title.Lines = new string[] {
        ""};
            this.chart.Axes.Left.AxisPen.Width = 0;
            this.chart.Axes.Left.Labels.OnAxis = false;
            this.chart.Axes.Left.Labels.RoundFirstLabel = false;
            this.chart.Axes.Left.Labels.ValueFormat = "#,##0.#";
            this.chart.Axes.Left.MinorTicks.Visible = false;
            this.chart.Axes.Left.StartPosition = 25;
            this.chart.Axes.Left.Ticks.Visible = false;
            this.chart.Axes.Left.Title.Caption = "수위(EL.m)";
            this.chart.Axes.Left.Title.Lines = new string[] {
        "수위(EL.m)"};
            this.chart.Axes.Left.Title.Visible = false;
            this.chart.Axes.Right.AxisPen.Visible = false;
            this.chart.Axes.Right.Grid.Visible = false;
            this.chart.Axes.Right.Labels.RoundFirstLabel = false;
            this.chart.Axes.Right.Labels.ValueFormat = "#,##0";
            this.chart.Axes.Right.MinorTicks.Visible = false;
            this.chart.Axes.Right.StartPosition = 25;
            this.chart.Axes.Right.Title.Caption = "유량(㎥/s)";
            this.chart.Axes.Right.Title.Lines = new string[] {
        "유량(㎥/s)"};
            this.chart.Axes.Right.Title.Visible = false;
            this.chart.BackColor = System.Drawing.Color.White;
            this.chart.ChartLineFormat = "0.0";
            this.chart.Cursor = System.Windows.Forms.Cursors.Default;
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart.Header.Lines = new string[] {
        "TeeChart"};
            this.chart.IsSeriesValueChange = false;
            this.chart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.chart.Legend.Brush.Gradient.UseMiddle = true;
            this.chart.Legend.CheckBoxes = true;
            this.chart.Legend.Font.Name = "돋움체";
            this.chart.Legend.FontSeriesColor = true;
            this.chart.Legend.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.chart.Legend.Shadow.Visible = false;
            this.chart.Legend.Symbol.DefaultPen = false;
            this.chart.Legend.Symbol.Visible = false;
            this.chart.Legend.Transparent = true;
            this.chart.Legend.VertMargin = 10;
            this.chart.Location = new System.Drawing.Point(0, 0);
            this.chart.Name = "_chart";
            this.chart.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.Lowered;
            this.chart.Panel.Brush.Color = System.Drawing.Color.White;
            this.chart.Panel.Brush.Gradient.Direction = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.chart.Panel.MarginBottom = 20;
            this.chart.Panel.MarginLeft = 15;
            this.chart.Panel.MarginRight = 15;
            this.chart.Panel.MarginTop = 7;
            this.chart.Panel.MarginUnits = Steema.TeeChart.PanelMarginUnits.Pixels;
            this.chart.Panel.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.chart.Panel.Shadow.Height = 5;
            this.chart.Panel.Shadow.Width = 5;
            this.chart.Series.Add(this.Volume1);
            this.Volume1.Brush.Color = System.Drawing.Color.Green;
            this.Volume1.ClickableLine = false;
            this.Volume1.LinePen.Color = System.Drawing.Color.Green;
            this.Volume1.LinePen.Width = 2;
            this.Volume1.Title = "Volume1";
            this.chart.SeriesVisibleType = COSFIM.Controls.SeriesVisibleType.Draw;
            this.chart.DrawObject = null;
            this.chart.Size = new System.Drawing.Size(744, 555);
            this.chart.TabIndex = 0;
            this.chart.UseXValueDateTime = false;
            // 
            // sheet_DetailView
            // 
            this.sheet_DetailView.About = "2.5.2007.2005";
            this.sheet_DetailView.AccessibleDescription = "";
            this.sheet_DetailView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet_DetailView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sheet_DetailView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sheet_DetailView.Location = new System.Drawing.Point(0, 0);
            this.sheet_DetailView.Name = "sheet_DetailView";
            this.sheet_DetailView.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_DetailView_Sheet1});
            this.sheet_DetailView.Size = new System.Drawing.Size(744, 555);
            this.sheet_DetailView.TabIndex = 1;
            tipAppearance7.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance7.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance7.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet_DetailView.TextTipAppearance = tipAppearance7;
            this.sheet_DetailView_Sheet1.Reset();
            this.sheet_DetailView_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sheet_DetailView_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_DetailView_Sheet1.ColumnCount = 1;
            this.sheet_DetailView_Sheet1.RowCount = 0;
            this.sheet_DetailView_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_DetailView_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_DetailView_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_DetailView_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_DetailView_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_DetailView_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            dateTimeCellType7.DateDefault = new System.DateTime(2007, 12, 12, 12, 12, 53, 0);
            dateTimeCellType7.DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined;
            dateTimeCellType7.TimeDefault = new System.DateTime(2007, 12, 12, 12, 12, 53, 0);
            dateTimeCellType7.UserDefinedFormat = "yyyy-MM-dd HH:mm";
            this.sheet_DetailView_Sheet1.Columns.Get(0).CellType = dateTimeCellType7;
            this.sheet_DetailView_Sheet1.Columns.Get(0).Width = 120F;
            this.sheet_DetailView_Sheet1.DataAutoCellTypes = false;
            this.sheet_DetailView_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_DetailView_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_DetailView_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_DetailView_Sheet1.DefaultStyle.Locked = false;
            this.sheet_DetailView_Sheet1.DefaultStyle.Parent = "DataArea.Default";
            this.sheet_DetailView_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_DetailView_Sheet1.FrozenColumnCount = 1;
            ((FarPoint.Win.Spread.Column)(this.sheet_DetailView_Sheet1.RowHeader.Columns.Default)).Resizable = false;
            this.sheet_DetailView_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_DetailView_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_DetailView_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_DetailView_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sheet_DetailView_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_DetailView_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_DetailView_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_DetailView_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_DetailView_Sheet1.SheetCornerStyle.Parent = "Header.Default";
            // Custom names must be loaded after formulas using R1C1 reference style
            this.sheet_DetailView_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.sheet_DetailView.SetViewportLeftColumn(0, 1);
            this.sheet_DetailView.SetActiveViewport(1, -1);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage_Graph);
            this.tabControl.Controls.Add(this.tabPage_Table);
            this.tabControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.tabControl.HotTrack = true;
            this.tabControl.ItemSize = new System.Drawing.Size(70, 19);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabControl.SelectedIndex = 0;
            this.tabControl.ShowToolTips = true;
            this.tabControl.Size = new System.Drawing.Size(752, 582);
            this.tabControl.TabIndex = 63;
            // 
            // tabPage_Graph
            // 
            this.tabPage_Graph.Controls.Add(this.chart);
            this.tabPage_Graph.ImageIndex = 0;
            this.tabPage_Graph.Location = new System.Drawing.Point(4, 23);
            this.tabPage_Graph.Name = "tabPage_Graph";
            this.tabPage_Graph.Size = new System.Drawing.Size(744, 555);
            this.tabPage_Graph.TabIndex = 0;
            this.tabPage_Graph.Text = "그래프";
            this.tabPage_Graph.ToolTipText = "그래프를 보입니다.";
            // 
            // tabPage_Table
            // 
            this.tabPage_Table.Controls.Add(this.sheet_DetailView);
            this.tabPage_Table.ImageIndex = 1;
            this.tabPage_Table.Location = new System.Drawing.Point(4, 23);
            this.tabPage_Table.Name = "tabPage_Table";
            this.tabPage_Table.Size = new System.Drawing.Size(744, 555);
            this.tabPage_Table.TabIndex = 1;
            this.tabPage_Table.Text = "테이블";
            this.tabPage_Table.ToolTipText = "테이블을 보입니다.";
            // 
            // GraphForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(752, 582);
            this.Controls.Add(this.tabControl);
            this.Name = "GraphForm";
            this.Text = "분석결과 그래프";
            ((System.ComponentModel.ISupportInitialize)(this.sheet_DetailView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_DetailView_Sheet1)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage_Graph.ResumeLayout(false);
            this.tabPage_Table.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
