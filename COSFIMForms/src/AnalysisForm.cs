/*
 * Shows a six-row, thirteen-column analysis table for one river feature in a spreadsheet grid. A
 * BaseAnalysis subclass is chosen by the feature's type, then filled from the active sheet and a
 * two-character index taken from the window title. There are two entry paths. Assigning GraphForm
 * subscribes to that form's Activated event and binds once, when the form has been created.
 * TotalFormDataBinding instead works straight from a River and a chart title. Both paths set the
 * unit label in row 0, column 3.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace COSFIM.Forms
{
    using DRARODOR.Component;
    using DRARODOR.Forms;
    using COSFIM.Controls;
    using COSFIM.Data;
    using COSFIM.Forms.Analysis;
    using COSFIM.Forms.Properties;
    using COSFIM.IO;

    internal class AnalysisForm : BaseForm
    {
        /// <summary>
        /// Set true by the GraphForm setter and cleared after DataBinding runs, so binding happens
        /// at most once per assignment.
        /// </summary>
        private bool isFirst = false;
        private GraphForm graphForm;
        private System.ComponentModel.IContainer components;
        private FarPoint.Win.Spread.SheetView sheet_Analyze_Sheet1;
        private Sheet sheet_Analyze;

        public AnalysisForm()
        {
            try
            {
                InitializeComponent();

                this.Icon = Resources.Info;
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        private void DataBinding()
        {
            try
            {
                this.SuspendLayout();

                BaseAnalysis analysis = null;

                // Overwrites the unit label that InitializeComponent puts in row 0, column 3; dam
                // types show elevation units.
                if (this.graphForm.DrawObjectTypeName == "Draw.Other.ReservoirDam" || this.graphForm.DrawObjectTypeName == "Draw.Other.DelayDam")
                    this.sheet_Analyze.ActiveSheet.Cells[0, 3].Value = "수위(EL.m)";
                else
                    this.sheet_Analyze.ActiveSheet.Cells[0, 3].Value = "수위(m)";

                // Upstream channel, basin and OBSWL objects read the data set named by
                // CurrentDataName, while the other cases read HData. Unknown type names leave
                // analysis null, so only the label changes.
                switch (this.graphForm.DrawObjectTypeName)
                {
                    case "Draw.Other.ReservoirDam":
                        analysis = new DamAnalysis(this.graphForm.River.GetData(this.graphForm.DrawObject.Name), this.graphForm.DrawObject.Name);
                        break;
                    case "Draw.Other.DelayDam":
                        analysis = new PowerDamAnalysis(this.graphForm.River.HData, this.graphForm.DrawObject.Name);
                        break;
                    case "Draw.Other.Channel":
                        if (graphForm.IsUpStream)
                            analysis = new ChannelAnalysis(this.graphForm.River.GetData(this.graphForm.CurrentDataName), this.graphForm.DrawObject.Name);
                        else
                            analysis = new HnChannelAnalysis(this.graphForm.River.HData, this.graphForm.DrawObject.Name);
                        break;
                    case "Draw.Other.SmallBasin":
                        if (graphForm.IsUpStream)
                            analysis = new SmallBasinAnalysis(this.graphForm.River.GetData(this.graphForm.CurrentDataName), this.graphForm.DrawObject.Name);
                        else
                            analysis = new HnSmallBasinAnalysis(this.graphForm.River.HData, this.graphForm.DrawObject.Name);
                        break;
                    case "Draw.Other.OBSWL":
                        if (graphForm.IsUpStream)
                            analysis = new OBSWLAnalysis(this.graphForm.River.GetData(this.graphForm.CurrentDataName), this.graphForm.DrawObject.Name);
                        else
                            analysis = new HnOBSWLAnalysis(this.graphForm.River.HData, this.graphForm.DrawObject.Name);
                        break;
                    default :
                        break;
                }

                if (analysis != null)
                {
                    try
                    {
                        // The index comes from the title. For "..._07", the character at Length-3
                        // is '_', giving "07". Without '_', or when the last two characters are
                        // not an integer, it falls back to "00". A title shorter than three
                        // characters throws here, and the catch below shows the error.
                        string index = this.Text.Substring(this.Text.Length - 3, 1);

                        if (index == "_")
                        {
                            index = this.Text.Substring(this.Text.Length - 2, 2);

                            if (!int.TryParse(index, out int i))
                                index = "00";
                        }
                        else
                            index = "00";

                        analysis.DataBinding(this.sheet_Analyze.ActiveSheet, index);
                    }
                    catch (Exception e) 
                    {
                        // Errors from index parsing or analysis binding are shown to the user
                        // instead of being traced.
                        MessageBox.Show(e.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
            finally
            {
                this.ResumeLayout(true);                
            }
        }

        /// <summary>
        /// Binds without a GraphForm: the chart title is both the window title suffix and the
        /// lookup name, and river.IsDam and IsPowDam pick the analysis.
        /// </summary>
        public void TotalFormDataBinding(River river, COSFIM.Controls.Chart chart)
        {
            try
            {
                this.Text = "분석결과 - " + chart.Title;

                BaseAnalysis analysis;
                string name = chart.Title;

                if (river.IsDam(name))
                {
                    this.sheet_Analyze.ActiveSheet.Cells[0, 3].Value = "수위(EL.m)";
                    analysis = new DamAnalysis(river.GetData(name), name);
                }
                else if (river.IsPowDam(name))
                {
                    this.sheet_Analyze.ActiveSheet.Cells[0, 3].Value = "수위(EL.m)";

                    // When MF.PLT exists, the name gets a "C" prefix from the one-based PLT
                    // position. If GetIndexFromPowDamName returns 4, the name becomes "C05 name".
                    string path = river.HData.FileHeadPath + "MF.PLT";

                    if (System.IO.File.Exists(path))
                    {
                        int i = GetPowerDamIndexFromName(river, name);

                        PltReader r = new PltReader(path, river.HData.CurrentTime.Year);

                        name = "C" + (r[1].GetIndexFromPowDamName(i + 1) + 1).ToString("00") + " " + name;
                    }

                    analysis = new PowerDamAnalysis(river.HData, name);
                }
                else
                {
                    this.sheet_Analyze.ActiveSheet.Cells[0, 3].Value = "수위(m)";
                    // Takes the text between "- " and the next space: "X - ABC 수위" gives "ABC". A
                    // title with no later space throws, and the outer catch traces it.
                    name = name.Substring(name.IndexOf('-') + 2);
                    name = name.Substring(0, name.IndexOf(' '));

                    analysis = new HnOBSWLAnalysis(river.HData, name);
                }

                if (analysis != null)
                {
                    // Unlike DataBinding, there is no underscore check; any title ending in two
                    // digits supplies the index.
                    string index = this.Text.Substring(this.Text.Length - 2, 2);

                    if (!int.TryParse(index, out int i))
                        index = "00";

                    analysis.DataBinding(this.sheet_Analyze.ActiveSheet, index);
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        /// <summary>
        /// Returns the zero-based position of the first dam whose name matches. With no match it
        /// returns the dam count, and with an empty list it returns 0.
        /// </summary>
        private int GetPowerDamIndexFromName(River river, string name)
        {
            int index = 0;

            foreach (PowDam dam in river.HData.PowerDam.Dam)
            {
                if (dam.Name == name)
                    return index;

                index++;
            }

            return index;
        }

        private void GraphForm_Activated(object sender, EventArgs e)
        {
            try
            {
                // isFirst stays true here, so a later Activated event still performs the binding.
                if (!this.graphForm.Created)
                    return;

                if (this.isFirst)
                {
                    this.DataBinding();
                    this.isFirst = false;
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        internal GraphForm GraphForm
        {
            get
            {
                return this.graphForm;
            }
            // Calling the handler right away binds at once if the graph form already exists;
            // otherwise the binding waits for its next activation.
            set
            {
                try
                {
                    this.graphForm = value;
                    this.Text = "분석결과 - " + this.graphForm.Chart.Title;
                    this.isFirst = true;

                    this.graphForm.Activated += new EventHandler(GraphForm_Activated);

                    this.GraphForm_Activated(this.graphForm, null);
                }
                catch (Exception ex)
                {
                    this.TraceWriter(ex);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed label layout, with hidden headers, spans and locked output cells, which
        /// each analysis then fills. The reference style is R1C1 while the cells load and is set
        /// back to A1 at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("ko-KR", false);
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType2 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType3 = new FarPoint.Win.Spread.CellType.NumberCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            this.sheet_Analyze_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.sheet_Analyze = new DRARODOR.Component.Sheet();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Analyze_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Analyze)).BeginInit();
            this.SuspendLayout();
            // 
            // sheet_Analyze_Sheet1
            // 
            this.sheet_Analyze_Sheet1.Reset();
            this.sheet_Analyze_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sheet_Analyze_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Analyze_Sheet1.ColumnCount = 13;
            this.sheet_Analyze_Sheet1.RowCount = 6;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 0).ColumnSpan = 3;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 0).Value = "강우조건";
            this.sheet_Analyze_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 3).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 3).ColumnSpan = 2;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 3).Value = "수위(m)";
            this.sheet_Analyze_Sheet1.Cells.Get(0, 4).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 5).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 5).ColumnSpan = 3;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 5).Value = "유입량현황";
            this.sheet_Analyze_Sheet1.Cells.Get(0, 6).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 7).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 8).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 8).ColumnSpan = 3;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 8).Value = "방류량현황";
            this.sheet_Analyze_Sheet1.Cells.Get(0, 9).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 10).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 11).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 11).ColumnSpan = 2;
            this.sheet_Analyze_Sheet1.Cells.Get(0, 11).Value = "유출분석";
            this.sheet_Analyze_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 0).ColumnSpan = 2;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 0).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 0).Value = "관측(mm)";
            this.sheet_Analyze_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 1).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 1).Value = "관측(mm)";
            this.sheet_Analyze_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 2).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 3).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 3).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 3).Value = "현재";
            this.sheet_Analyze_Sheet1.Cells.Get(1, 4).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 4).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 5).ColumnSpan = 2;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 5).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 5).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 5).Value = "현재(㎥/s)";
            this.sheet_Analyze_Sheet1.Cells.Get(1, 6).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 6).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 6).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 7).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(1, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 7).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 8).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 8).ColumnSpan = 2;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 8).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 8).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 8).Value = "현재(㎥/s)";
            this.sheet_Analyze_Sheet1.Cells.Get(1, 9).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 9).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 9).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 10).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(1, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 10).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 11).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 11).Value = "총(백만㎥,a)";
            numberCellType1.DecimalPlaces = 1;
            numberCellType1.MaximumValue = 10000000D;
            numberCellType1.MinimumValue = -10000000D;
            this.sheet_Analyze_Sheet1.Cells.Get(1, 12).CellType = numberCellType1;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.SystemColors.Control;
            textCellType1.Multiline = true;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 0).CellType = textCellType1;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 0).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 0).RowSpan = 4;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 0).Value = "예\n측";
            this.sheet_Analyze_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.SystemColors.Control;
            textCellType2.Multiline = true;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 1).CellType = textCellType2;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 1).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 1).Value = "예측\n누계";
            textCellType3.Multiline = true;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 2).CellType = textCellType3;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 2).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 3).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 3).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 3).Value = "최고";
            this.sheet_Analyze_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 4).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 5).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 5).ColumnSpan = 2;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 5).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 5).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 5).Value = "관측(백만㎥)";
            this.sheet_Analyze_Sheet1.Cells.Get(2, 6).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 6).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 6).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 7).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(2, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 7).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 8).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 8).ColumnSpan = 2;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 8).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 8).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 8).Value = "관측(백만㎥)";
            this.sheet_Analyze_Sheet1.Cells.Get(2, 9).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 9).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 9).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 10).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(2, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 10).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 11).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 11).Value = "직접(백만㎥,b)";
            numberCellType2.DecimalPlaces = 1;
            this.sheet_Analyze_Sheet1.Cells.Get(2, 12).CellType = numberCellType2;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 0).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 1).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 1).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 1).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 1).Value = "시작일시";
            textCellType4.Multiline = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 2).CellType = textCellType4;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 2).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 2).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 3).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 3).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 3).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 3).Value = "일시";
            textCellType5.Multiline = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 4).CellType = textCellType5;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 4).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 4).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 5).BackColor = System.Drawing.SystemColors.Control;
            textCellType6.Multiline = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 5).CellType = textCellType6;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 5).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 5).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 5).RowSpan = 4;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 5).Value = "예\n측";
            this.sheet_Analyze_Sheet1.Cells.Get(3, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 6).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 6).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 6).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 6).Value = "총(백만㎥)";
            this.sheet_Analyze_Sheet1.Cells.Get(3, 7).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(3, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 7).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 8).BackColor = System.Drawing.SystemColors.Control;
            textCellType7.Multiline = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 8).CellType = textCellType7;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 8).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 8).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 8).RowSpan = 4;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 8).Value = "예\n측";
            this.sheet_Analyze_Sheet1.Cells.Get(3, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 9).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 9).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 9).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 9).Value = "총(백만㎥)";
            this.sheet_Analyze_Sheet1.Cells.Get(3, 10).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(3, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 10).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 11).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 11).Value = "유출율(b/a,%)";
            numberCellType3.DecimalPlaces = 1;
            this.sheet_Analyze_Sheet1.Cells.Get(3, 12).CellType = numberCellType3;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 0).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 0).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 0).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 1).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 1).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 1).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 1).Value = "지속시간";
            this.sheet_Analyze_Sheet1.Cells.Get(4, 2).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(4, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 2).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 2).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(culture.NumberFormat.Clone()));
            this.sheet_Analyze_Sheet1.Cells.Get(4, 2).ParseFormatString = "n";
            this.sheet_Analyze_Sheet1.Cells.Get(4, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 3).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 3).ColumnSpan = 2;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 3).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 4).BackColor = System.Drawing.Color.White;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 4).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 5).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 5).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 5).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 6).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 6).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 6).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 6).Value = "최대(㎥/s)";
            this.sheet_Analyze_Sheet1.Cells.Get(4, 7).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(4, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 7).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 7).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(culture.NumberFormat.Clone()));
            this.sheet_Analyze_Sheet1.Cells.Get(4, 7).ParseFormatString = "n";
            this.sheet_Analyze_Sheet1.Cells.Get(4, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 8).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 8).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 8).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 9).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 9).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 9).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 9).Value = "최대(㎥/s)";
            this.sheet_Analyze_Sheet1.Cells.Get(4, 10).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(4, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 10).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 10).ParseFormatInfo = ((System.Globalization.NumberFormatInfo)(culture.NumberFormat.Clone()));
            this.sheet_Analyze_Sheet1.Cells.Get(4, 10).ParseFormatString = "n";
            this.sheet_Analyze_Sheet1.Cells.Get(4, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 11).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(4, 11).Value = "효율계수";
            this.sheet_Analyze_Sheet1.Cells.Get(5, 0).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 0).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 0).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 1).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 1).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 1).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 1).Value = "분포유형";
            textCellType8.Multiline = true;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 2).CellType = textCellType8;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 2).ColumnSpan = 3;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 2).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(5, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 2).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 3).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 4).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 5).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 5).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 5).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 6).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 6).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 6).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 6).Value = "일시";
            textCellType9.Multiline = true;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 7).CellType = textCellType9;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 7).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(5, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 7).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 8).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 8).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 8).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 9).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 9).ForeColor = System.Drawing.Color.Black;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 9).Locked = false;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 9).Value = "일시";
            textCellType10.Multiline = true;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 10).CellType = textCellType10;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 10).ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.sheet_Analyze_Sheet1.Cells.Get(5, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 10).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 11).BackColor = System.Drawing.SystemColors.Control;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 11).ColumnSpan = 2;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 11).Locked = true;
            this.sheet_Analyze_Sheet1.Cells.Get(5, 12).Locked = true;
            this.sheet_Analyze_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
            this.sheet_Analyze_Sheet1.ColumnHeader.Visible = false;
            this.sheet_Analyze_Sheet1.Columns.Default.Resizable = false;
            this.sheet_Analyze_Sheet1.Columns.Get(0).Width = 14F;
            this.sheet_Analyze_Sheet1.Columns.Get(2).Width = 45F;
            this.sheet_Analyze_Sheet1.Columns.Get(3).Width = 35F;
            this.sheet_Analyze_Sheet1.Columns.Get(4).Width = 45F;
            this.sheet_Analyze_Sheet1.Columns.Get(5).Width = 14F;
            this.sheet_Analyze_Sheet1.Columns.Get(7).Width = 45F;
            this.sheet_Analyze_Sheet1.Columns.Get(8).Width = 14F;
            this.sheet_Analyze_Sheet1.Columns.Get(10).Width = 45F;
            this.sheet_Analyze_Sheet1.Columns.Get(11).Width = 85F;
            this.sheet_Analyze_Sheet1.Columns.Get(12).Width = 45F;
            this.sheet_Analyze_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Analyze_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Analyze_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_Analyze_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Analyze_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_Analyze_Sheet1.RowHeader.Rows.Default.Resizable = false;
            this.sheet_Analyze_Sheet1.RowHeader.Visible = false;
            this.sheet_Analyze_Sheet1.Rows.Default.Resizable = false;
            this.sheet_Analyze_Sheet1.Rows.Get(0).Height = 25F;
            this.sheet_Analyze_Sheet1.Rows.Get(1).Height = 25F;
            this.sheet_Analyze_Sheet1.Rows.Get(2).Height = 25F;
            this.sheet_Analyze_Sheet1.Rows.Get(3).Height = 25F;
            this.sheet_Analyze_Sheet1.Rows.Get(4).Height = 25F;
            this.sheet_Analyze_Sheet1.Rows.Get(5).Height = 25F;
            this.sheet_Analyze_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // sheet_Analyze
            // 
            this.sheet_Analyze.About = "2.5.2007.2005";
            this.sheet_Analyze.AccessibleDescription = "sheet_Analyze, Sheet1, Row 0, Column 0, 강우조건";
            this.sheet_Analyze.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet_Analyze.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sheet_Analyze.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sheet_Analyze.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.sheet_Analyze.Location = new System.Drawing.Point(0, 0);
            this.sheet_Analyze.Name = "sheet_Analyze";
            this.sheet_Analyze.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Analyze_Sheet1});
            this.sheet_Analyze.ShowShape = true;
            this.sheet_Analyze.Size = new System.Drawing.Size(567, 150);
            this.sheet_Analyze.TabIndex = 2;
            this.sheet_Analyze.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet_Analyze.TextTipAppearance = tipAppearance1;
            this.sheet_Analyze.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // AnalysisForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 150);
            this.Controls.Add(this.sheet_Analyze);
            this.Name = "AnalysisForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "분석결과";
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Analyze_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Analyze)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
