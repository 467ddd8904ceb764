/*
 * Builds a user control that shows one summary sheet for a river's dams and the points downstream
 * of them. InitializeComponent lays out a fixed ten-row, nine-column sheet with locked label
 * cells. SheetViewSetting then widens the sheet from the river's data. It writes dam and
 * downstream-point names into row 0, and adds hyperlink cells for the dams and then the power dams
 * in row 2. Callers fill in the values through the SheetView property.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using DRARODOR;
using COSFIM.Data;
using COSFIM.Model;
using COSFIM.Shared;
using DRARODOR.Configuration;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using Exception = System.Exception;

namespace COSFIM.Forms.Sub
{
    internal class HnSpread : UserControl
    {
        /// <summary>
        /// Source of the dam list, dam count and downstream data. It must be set before
        /// SheetViewSetting reads it.
        /// </summary>
        private River river;
        private System.ComponentModel.IContainer components;
        private FarPoint.Win.Spread.SheetView spr_Hn;
        /// <summary>
        /// Spread control hosting spr_Hn as its only sheet. It is the one child control added to
        /// this control.
        /// </summary>
        private DRARODOR.Component.Sheet spr;

        #region Constructors

        public HnSpread(River river)
        {
            // Exceptions are only traced, so the control is still created with whatever setup
            // finished.
            try
            {
                // InitializeComponent must run first because it creates spr_Hn, and
                // SheetViewSetting writes into it.
                InitializeComponent();
                this.river = river;
                SheetViewSetting();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message + Environment.NewLine, "HnSpread - Constructor");
            }
        }

        #endregion

        private void SheetViewSetting()
        {
            // Width needed is the larger of the downstream-point list and the power-dam list, plus
            // one column per dam, plus the two label columns. For example, 3 points, 2 power dams
            // and 4 dams give 3 + 4 + 2 = 9, which is exactly the designer's nine columns.
            int numCount = river.HData.DownStreamNameList.Count;
            // A null Dam array means no power dams, so only the downstream-point count is used.
            if (river.HData.PowerDam.Dam != null && numCount < river.HData.PowerDam.Dam.Length)
            {
                numCount = river.HData.PowerDam.Dam.Length;
            }
            numCount = numCount + river.DamCount + 2;
            // The sheet only ever grows here, so the designer's nine columns stay as the minimum.
            if (spr_Hn.ColumnCount < numCount)
            {
                spr_Hn.ColumnCount = numCount;

                // Columns 0 and 1 keep their designer widths of 75 and 65. Every other column,
                // including added ones, gets 70.
                for (int i = 2; i < spr_Hn.ColumnCount; i++)
                {
                    spr_Hn.Columns[i].Width = 70;
                }
            }

            // Dam names in row 0 start at column 1, but the dam links in row 2 start at column 2.
            // With 4 dams, row 0 uses columns 1 to 4 and the downstream names begin at column 5.
            for (int i = 1; i <= river.DamCount; i++)
            {
                // Each river.Data entry is cast to BaseOptionData. A failed cast throws and ends
                // setup, and the constructor only traces the error.
                spr_Hn.Cells[0, i].Value = ((BaseOptionData)river.Data[i - 1]).Name;
                spr_Hn.Cells[0, i].BackColor = System.Drawing.SystemColors.Control;
                spr_Hn.Cells[0, i].Locked = true;
            }
            int num = 0;
            // Downstream point names continue in row 0 right after the last dam column.
            for (int i = river.DamCount + 1; i <= river.DamCount + river.HData.DownStreamNameList.Count; i++)
            {
                spr_Hn.Cells[0, i].Value = river.HData.DownStreamNameList[num];
                spr_Hn.Cells[0, i].BackColor = System.Drawing.SystemColors.Control;
                spr_Hn.Cells[0, i].Locked = true;
                num++;
            }

            // In row 2, dam links start at column 2 because columns 0 and 1 hold the row labels.
            for (int i = 2; i < river.DamCount + 2; i++)
            {
                // A new cell type is made for each cell because each link carries its own text.
                HyperLinkCellType c = new HyperLinkCellType();
                c.Text = ((BaseOptionData)river.Data[i - 2]).Name;
                spr_Hn.Cells[2, i].CellType = c;
                spr_Hn.Cells[2, i].BackColor = System.Drawing.SystemColors.Control;
            }

            if (river.HData.PowerDam.Dam != null)
            {
                int powDamIndex = 0;
                // Power-dam links follow directly after the dam links in row 2.
                for (int i = river.DamCount + 2; i < river.DamCount + 2 + river.HData.PowerDam.Dam.Length; i++)
                {
                    HyperLinkCellType c = new HyperLinkCellType();
                    c.Text = river.HData.PowerDam[powDamIndex].Name;
                    spr_Hn.Cells[2, i].CellType = c;
                    spr_Hn.Cells[2, i].BackColor = System.Drawing.SystemColors.Control;
                    powDamIndex++;                    
                }
            }

            // This runs last so that columns added above are centred too.
            foreach (Column col in spr_Hn.Columns)
            {
                col.VerticalAlignment = CellVerticalAlignment.Center;
                col.HorizontalAlignment = CellHorizontalAlignment.Center;
            }
        }

        #region [Property]

        /// <summary>
        /// Returns the sheet object itself, so values a caller writes into it show directly in this
        /// control.
        /// </summary>
        public SheetView SheetView
        {
            get { return this.spr_Hn; }
        }

        #endregion
        /// <summary>
        /// Releases the designer container only when called with disposing set to true, then lets
        /// the base class release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region [Windows Form]

        /// <summary>
        /// Designer layout with locked label cells and merged spans across rows 0 to 9 and columns
        /// 0 to 8. The cells in row 9 from column 5 on wrap multiline text. The finished sheet is
        /// added to spr.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            this.spr_Hn = new FarPoint.Win.Spread.SheetView();
            this.spr = new DRARODOR.Component.Sheet();
            ((System.ComponentModel.ISupportInitialize)(this.spr_Hn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spr)).BeginInit();
            this.SuspendLayout();
            // 
            // spr_Hn
            // 
            this.spr_Hn.Reset();
            this.spr_Hn.SheetName = "댐하류";
            this.spr_Hn.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.spr_Hn.ColumnCount = 9;
            this.spr_Hn.RowCount = 10;
            this.spr_Hn.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(0, 0).Locked = true;
            this.spr_Hn.Cells.Get(0, 0).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(0, 0).RowSpan = 2;
            this.spr_Hn.Cells.Get(0, 0).Value = "예상강우\r\n(mm)";
            this.spr_Hn.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(1, 0).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(1, 0).Locked = true;
            this.spr_Hn.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(2, 0).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(2, 0).Locked = true;
            this.spr_Hn.Cells.Get(2, 0).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(2, 0).RowSpan = 4;
            this.spr_Hn.Cells.Get(2, 0).Value = "댐예측자료";
            this.spr_Hn.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(2, 1).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(2, 1).Locked = true;
            this.spr_Hn.Cells.Get(2, 1).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(2, 1).Value = "-";
            this.spr_Hn.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(3, 0).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(3, 0).Locked = true;
            this.spr_Hn.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(3, 1).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(3, 1).Locked = true;
            this.spr_Hn.Cells.Get(3, 1).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(3, 1).Value = "최고수위\r\n(m)";
            this.spr_Hn.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(4, 0).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(4, 0).Locked = true;
            this.spr_Hn.Cells.Get(4, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(4, 1).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(4, 1).Locked = true;
            this.spr_Hn.Cells.Get(4, 1).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(4, 1).Value = "최대유입량\r\n(㎥/sec)";
            this.spr_Hn.Cells.Get(4, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(5, 0).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(5, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(5, 0).Locked = true;
            this.spr_Hn.Cells.Get(5, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(5, 1).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(5, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(5, 1).Locked = true;
            this.spr_Hn.Cells.Get(5, 1).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(5, 1).Value = "최대방류량";
            this.spr_Hn.Cells.Get(5, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 0).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(6, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 0).Locked = true;
            this.spr_Hn.Cells.Get(6, 0).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(6, 0).RowSpan = 3;
            this.spr_Hn.Cells.Get(6, 0).Value = "의사결정\r\n지점";
            this.spr_Hn.Cells.Get(6, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 1).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(6, 1).ColumnSpan = 3;
            this.spr_Hn.Cells.Get(6, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 1).Locked = true;
            this.spr_Hn.Cells.Get(6, 1).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(6, 1).Value = "현재 수문현황";
            this.spr_Hn.Cells.Get(6, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 2).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(6, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 2).Locked = true;
            this.spr_Hn.Cells.Get(6, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 3).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(6, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 3).Locked = true;
            this.spr_Hn.Cells.Get(6, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 4).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(6, 4).ColumnSpan = 5;
            this.spr_Hn.Cells.Get(6, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 4).Locked = true;
            this.spr_Hn.Cells.Get(6, 4).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(6, 4).Value = "예측 수문현황";
            this.spr_Hn.Cells.Get(6, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 5).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(6, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 5).Locked = true;
            this.spr_Hn.Cells.Get(6, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 6).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(6, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 6).Locked = true;
            this.spr_Hn.Cells.Get(6, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 7).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(6, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 7).Locked = true;
            this.spr_Hn.Cells.Get(6, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 8).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(6, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(6, 8).Locked = true;
            this.spr_Hn.Cells.Get(6, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 0).Locked = true;
            this.spr_Hn.Cells.Get(7, 1).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(7, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 1).Locked = true;
            this.spr_Hn.Cells.Get(7, 1).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(7, 1).RowSpan = 2;
            this.spr_Hn.Cells.Get(7, 1).Value = "강우\r\n(mm)";
            this.spr_Hn.Cells.Get(7, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 2).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(7, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 2).Locked = true;
            this.spr_Hn.Cells.Get(7, 2).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(7, 2).RowSpan = 2;
            this.spr_Hn.Cells.Get(7, 2).Value = "수위\r\n(m)";
            this.spr_Hn.Cells.Get(7, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 3).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(7, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 3).Locked = true;
            this.spr_Hn.Cells.Get(7, 3).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(7, 3).RowSpan = 2;
            this.spr_Hn.Cells.Get(7, 3).Value = "유량\r\n(㎥/sec)";
            this.spr_Hn.Cells.Get(7, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 4).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(7, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 4).Locked = true;
            this.spr_Hn.Cells.Get(7, 4).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(7, 4).RowSpan = 2;
            this.spr_Hn.Cells.Get(7, 4).Value = "총강우\r\n(mm)";
            this.spr_Hn.Cells.Get(7, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 5).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(7, 5).ColumnSpan = 2;
            this.spr_Hn.Cells.Get(7, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 5).Locked = true;
            this.spr_Hn.Cells.Get(7, 5).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(7, 5).Value = "최고수위(m)\r\n(일시)";
            this.spr_Hn.Cells.Get(7, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 6).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(7, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 6).Locked = true;
            this.spr_Hn.Cells.Get(7, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 7).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(7, 7).ColumnSpan = 2;
            this.spr_Hn.Cells.Get(7, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 7).Locked = true;
            this.spr_Hn.Cells.Get(7, 7).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(7, 7).Value = "최대유량(㎥/sec)\r\n(일시)";
            this.spr_Hn.Cells.Get(7, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 8).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(7, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(7, 8).Locked = true;
            this.spr_Hn.Cells.Get(7, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 0).Locked = true;
            this.spr_Hn.Cells.Get(8, 1).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(8, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 1).Locked = true;
            this.spr_Hn.Cells.Get(8, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 2).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(8, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 2).Locked = true;
            this.spr_Hn.Cells.Get(8, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 3).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(8, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 3).Locked = true;
            this.spr_Hn.Cells.Get(8, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 4).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(8, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 4).Locked = true;
            this.spr_Hn.Cells.Get(8, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 5).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(8, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 5).Locked = true;
            this.spr_Hn.Cells.Get(8, 5).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(8, 5).Value = "무방류시";
            this.spr_Hn.Cells.Get(8, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 6).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(8, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 6).Locked = true;
            this.spr_Hn.Cells.Get(8, 6).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(8, 6).Value = "방류시";
            this.spr_Hn.Cells.Get(8, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 7).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(8, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 7).Locked = true;
            this.spr_Hn.Cells.Get(8, 7).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(8, 7).Value = "무방류시";
            this.spr_Hn.Cells.Get(8, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 8).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(8, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(8, 8).Locked = true;
            this.spr_Hn.Cells.Get(8, 8).ParseFormatString = "G";
            this.spr_Hn.Cells.Get(8, 8).Value = "방류시";
            this.spr_Hn.Cells.Get(8, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(9, 0).BackColor = System.Drawing.SystemColors.Control;
            this.spr_Hn.Cells.Get(9, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.spr_Hn.Cells.Get(9, 0).Locked = true;
            this.spr_Hn.Cells.Get(9, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.spr_Hn.Cells.Get(9, 1).Locked = true;
            this.spr_Hn.Cells.Get(9, 2).Locked = true;
            this.spr_Hn.Cells.Get(9, 3).Locked = true;
            this.spr_Hn.Cells.Get(9, 4).Locked = true;
            textCellType3.Multiline = true;
            textCellType3.WordWrap = true;
            this.spr_Hn.Cells.Get(9, 5).CellType = textCellType3;
            this.spr_Hn.Cells.Get(9, 5).Locked = true;
            textCellType1.Multiline = true;
            textCellType1.WordWrap = true;
            this.spr_Hn.Cells.Get(9, 6).CellType = textCellType1;
            this.spr_Hn.Cells.Get(9, 6).Locked = true;
            textCellType2.Multiline = true;
            textCellType2.WordWrap = true;
            this.spr_Hn.Cells.Get(9, 7).CellType = textCellType2;
            this.spr_Hn.Cells.Get(9, 7).Locked = true;
            textCellType4.Multiline = true;
            textCellType4.WordWrap = true;
            this.spr_Hn.Cells.Get(9, 8).CellType = textCellType4;
            this.spr_Hn.Cells.Get(9, 8).Locked = true;
            this.spr_Hn.ColumnHeader.Visible = false;
            this.spr_Hn.Columns.Get(0).Width = 75F;
            this.spr_Hn.Columns.Get(1).Width = 65F;
            this.spr_Hn.Columns.Get(2).Width = 70F;
            this.spr_Hn.Columns.Get(3).Width = 70F;
            this.spr_Hn.Columns.Get(4).Width = 70F;
            this.spr_Hn.Columns.Get(5).Width = 70F;
            this.spr_Hn.Columns.Get(6).Width = 70F;
            this.spr_Hn.Columns.Get(7).Width = 70F;
            this.spr_Hn.Columns.Get(8).Width = 70F;
            this.spr_Hn.RowHeader.Columns.Default.Resizable = false;
            this.spr_Hn.RowHeader.Visible = false;
            this.spr_Hn.Rows.Get(0).Height = 30F;
            this.spr_Hn.Rows.Get(1).Height = 30F;
            this.spr_Hn.Rows.Get(2).Height = 30F;
            this.spr_Hn.Rows.Get(3).Height = 30F;
            this.spr_Hn.Rows.Get(4).Height = 30F;
            this.spr_Hn.Rows.Get(5).Height = 30F;
            this.spr_Hn.Rows.Get(6).Height = 30F;
            this.spr_Hn.Rows.Get(7).Height = 29F;
            this.spr_Hn.Rows.Get(8).Height = 30F;
            this.spr_Hn.Rows.Get(9).Height = 40F;
            this.spr_Hn.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.Default;
            // 
            // spr
            // 
            this.spr.About = "2.5.2007.2005";
            this.spr.AccessibleDescription = "";
            this.spr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.spr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.spr.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.spr.Location = new System.Drawing.Point(3, 3);
            this.spr.Name = "spr";
            this.spr.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spr_Hn});
            this.spr.Size = new System.Drawing.Size(630, 360);
            this.spr.TabIndex = 10;
            this.spr.TabStripRatio = 0.76303317535545023;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.spr.TextTipAppearance = tipAppearance1;
            this.spr.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // HnSpread
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.spr);
            this.Name = "HnSpread";
            this.Size = new System.Drawing.Size(696, 416);
            ((System.ComponentModel.ISupportInitialize)(this.spr_Hn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spr)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
