using System;
using System.Windows.Forms;

using COSFIM.Controls;
using COSFIM.Shared;

using DRARODOR.Configuration;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;
using DRARODOR.Data;
using static DRARODOR.Win32;
using static DRARODOR.Util;
using DRARODOR.COSFIM;

using COSFIM.Model;



using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;


using FLDWAV.Data;

using DRARODOR.IO;



namespace FLDWAV.Forms
{
	partial class HorizontalGraph : BaseGraph
	{
		System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HorizontalGraph));
			this.tabPage_Table = new System.Windows.Forms.TabPage();
			this.sheet = new DRARODOR.Component.Sheet();
			this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.chart = new DRARODOR.Component.Chart();
			this.FastLine1 = new Steema.TeeChart.Styles.FastLine();
			this.FastLine2 = new Steema.TeeChart.Styles.FastLine();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage_Graph = new System.Windows.Forms.TabPage();
			this.comboBox_m = new System.Windows.Forms.ComboBox();
			this.label1 = new DRARODOR.Controls.Default.DefaultLabel();
			this.comboBox = new System.Windows.Forms.ComboBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tabPage_Table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabPage_Graph.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPage_Table
			// 
			this.tabPage_Table.Controls.Add(this.sheet);
			this.tabPage_Table.ImageIndex = 1;
			this.tabPage_Table.Location = new System.Drawing.Point(4, 23);
			this.tabPage_Table.Name = "tabPage_Table";
			this.tabPage_Table.Size = new System.Drawing.Size(587, 366);
			this.tabPage_Table.TabIndex = 1;
			this.tabPage_Table.Text = "테이블";
			this.tabPage_Table.Visible = false;
			// 
			// sheet
			// 
			this.sheet.About = "2.5.2007.2005";
			this.sheet.AccessibleDescription = "sheet, Sheet1, Row 0, Column 0, ";
			this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.sheet.BackColor = System.Drawing.SystemColors.Control;
			this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.sheet.Location = new System.Drawing.Point(0, 0);
			this.sheet.Name = "sheet";
			this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
			this.sheet.Size = new System.Drawing.Size(536, 368);
			this.sheet.TabIndex = 0;
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.sheet.TextTipAppearance = tipAppearance1;
			this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			// 
			// sheet_Sheet1
			// 
			this.sheet_Sheet1.Reset();
			this.sheet_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.sheet_Sheet1.ColumnCount = 0;
			this.sheet_Sheet1.RowCount = 0;
			this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheet_Sheet1.DataAutoCellTypes = false;
			this.sheet_Sheet1.DataAutoSizeColumns = false;
			this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
			this.sheet_Sheet1.DefaultStyle.Locked = false;
			this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.sheet_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
			this.sheet_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.RowHeader.DefaultStyle.Locked = false;
			this.sheet_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheet_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
			this.sheet_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.SheetCornerStyle.Locked = false;
			this.sheet_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.sheet.SetActiveViewport(1, 1);
			// 
			// chart
			// 
			this.chart.Aspect.View3D = false;
			this.chart.Axes.Bottom.AxisPen.Visible = false;
			this.chart.Axes.Bottom.AxisPen.Width = 0;
			this.chart.Axes.Bottom.Labels.DateTimeFormat = "dd일 HH시";
			this.chart.Axes.Bottom.MinorTicks.Visible = false;
			this.chart.Axes.Bottom.Ticks.Visible = false;
			this.chart.Axes.Bottom.Title.Caption = "날짜";
			((Steema.TeeChart.Drawing.TextShape)(this.chart.Axes.Bottom.Title)).Lines = new string[] {
        "날짜"};
			this.chart.Axes.Bottom.Title.Visible = false;
			this.chart.Axes.Left.AxisPen.Width = 0;
			this.chart.Axes.Left.Labels.RoundFirstLabel = false;
			this.chart.Axes.Left.MinorTicks.Visible = false;
			this.chart.Axes.Left.Ticks.Visible = false;
			this.chart.Axes.Left.Title.Caption = "수위(El.m)";
			((Steema.TeeChart.Drawing.TextShape)(this.chart.Axes.Left.Title)).Lines = new string[] {
        "수위(El.m)"};
			this.chart.Axes.Left.Title.Visible = false;
			this.chart.Axes.Right.AxisPen.Visible = false;
			this.chart.Axes.Right.Grid.Visible = false;
			this.chart.Axes.Right.Labels.RoundFirstLabel = false;
			this.chart.Axes.Right.MinorTicks.Visible = false;
			this.chart.Axes.Right.Ticks.Visible = false;
			this.chart.Axes.Right.Title.Caption = "유속(m/s)";
			((Steema.TeeChart.Drawing.TextShape)(this.chart.Axes.Right.Title)).Lines = new string[] {
        "유속(m/s)"};
			this.chart.Axes.Right.Title.Visible = false;
			this.chart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(252)))));
			this.chart.ChartLineFormat = "0.0";
			this.chart.Cursor = System.Windows.Forms.Cursors.Default;
			this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// 
			// 
			this.chart.Header.Lines = new string[] {
        "TeeChart"};
			this.chart.HorizontalLineAxis = this.chart.Axes.Left;
			this.chart.IsSeriesValueChange = false;
			this.chart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
			this.chart.Legend.CheckBoxes = true;
			this.chart.Legend.FontSeriesColor = true;
			this.chart.Legend.Shadow.Visible = false;
			this.chart.Legend.Symbol.Visible = false;
			this.chart.Legend.Transparent = true;
			this.chart.Location = new System.Drawing.Point(0, 0);
			this.chart.Name = "chart";
			// 
			// 
			// 
			this.chart.Panel.Brush.Color = System.Drawing.Color.White;
			this.chart.Series.Add(this.FastLine1);
			this.chart.Series.Add(this.FastLine2);
			this.chart.Size = new System.Drawing.Size(587, 366);
			this.chart.TabIndex = 0;
			this.chart.Title = "TeeChart";
			this.chart.UseXValueDateTime = true;
			this.chart.CreatedString += new DRARODOR.Component.ChartCreatedStringHandler(this.chart_CreatedString);
			// 
			// FastLine1
			// 
			this.FastLine1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
			this.FastLine1.LinePen.Width = 2;
			this.FastLine1.Title = "수위";
			this.FastLine1.XValues.DateTime = true;
			// 
			// FastLine2
			// 
			this.FastLine2.LinePen.Color = System.Drawing.Color.Green;
			this.FastLine2.LinePen.Width = 2;
			this.FastLine2.Title = "유량";
			this.FastLine2.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
			this.FastLine2.XValues.DateTime = true;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage_Graph);
			this.tabControl.Controls.Add(this.tabPage_Table);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.ImageList = this.imageList1;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(595, 393);
			this.tabControl.TabIndex = 3;
			// 
			// tabPage_Graph
			// 
			this.tabPage_Graph.Controls.Add(this.comboBox_m);
			this.tabPage_Graph.Controls.Add(this.label1);
			this.tabPage_Graph.Controls.Add(this.comboBox);
			this.tabPage_Graph.Controls.Add(this.chart);
			this.tabPage_Graph.ImageIndex = 0;
			this.tabPage_Graph.Location = new System.Drawing.Point(4, 23);
			this.tabPage_Graph.Name = "tabPage_Graph";
			this.tabPage_Graph.Size = new System.Drawing.Size(587, 366);
			this.tabPage_Graph.TabIndex = 0;
			this.tabPage_Graph.Text = "그래프";
			// 
			// comboBox_m
			// 
			this.comboBox_m.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.comboBox_m.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_m.FormattingEnabled = true;
			this.comboBox_m.Items.AddRange(new object[] {
            "수위(El.m)",
            "수위(m)"});
			this.comboBox_m.Location = new System.Drawing.Point(8, 338);
			this.comboBox_m.Name = "comboBox_m";
			this.comboBox_m.Size = new System.Drawing.Size(121, 20);
			this.comboBox_m.TabIndex = 2;
			this.comboBox_m.SelectedIndexChanged += new System.EventHandler(this.comboBox_m_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(252)))));
			this.label1.Location = new System.Drawing.Point(12, 342);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 3;
			this.label1.Text = "수위(El.m)";
			// 
			// comboBox
			// 
			this.comboBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox.Items.AddRange(new object[] {
            "유량(㎥/s)",
            "유속(m/s)"});
			this.comboBox.Location = new System.Drawing.Point(491, 338);
			this.comboBox.Name = "comboBox";
			this.comboBox.Size = new System.Drawing.Size(88, 20);
			this.comboBox.TabIndex = 1;
			this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// HorizontalGraph
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(595, 393);
			this.Controls.Add(this.tabControl);
			this.Name = "HorizontalGraph";
			this.Text = "횡단도";
			this.tabPage_Table.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabPage_Graph.ResumeLayout(false);
			this.tabPage_Graph.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		DRARODOR.Component.Sheet sheet;
		FarPoint.Win.Spread.SheetView sheet_Sheet1;
		DRARODOR.Component.Chart chart;
		internal Steema.TeeChart.Styles.FastLine FastLine1;
		internal Steema.TeeChart.Styles.FastLine FastLine2;
		private TabControl tabControl;
		private TabPage tabPage_Graph;
		private ComboBox comboBox;
		private ImageList imageList1;
		private TabPage tabPage_Table;
		private DefaultLabel label1;
		private ComboBox comboBox_m;
	}
}
