/*
 * Edits the inflow values of one channel at a time in a one-column grid. Setting the indexer takes
 * the option data from slot 0, lists one combo entry per channel and binds the first channel.
 * DataBinding copies the selected channel into the grid and stamps the row headers. Changing the
 * channel rebinds the grid, the spinner grows or shrinks the selected channel's list before
 * rebinding, and cell edits write straight back into that list by row. Change handlers are
 * detached during each refill so the code's own writes are not read back as user edits.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DRARODOR.Controls;
using DRARODOR.Data;
using IDataObject = DRARODOR.Data.IDataObject;
using COSFIM.Data;
using FarPoint.Win.Spread.CellType;

namespace COSFIM.Controls
{
    /// <summary>
    /// Editor for the per-channel inflow series held in the option data; one grid row per value,
    /// with time-stamped row headers.
    /// </summary>
    public class OuterIn : BaseControl
    {
        /// <summary>
        /// Assigned by the indexer setter; supplies the inflow channels and the StartTime and
        /// TimeUnit used for the row headers.
        /// </summary>
        private BaseOptionData optionData;
        /// <summary>
        /// Channels indexed by the combo's SelectedIndex. Until the indexer is set it stays null,
        /// and every event handler returns early.
        /// </summary>
        private COSFIM.Data.OuterIn data;

        private System.ComponentModel.IContainer components;
        private NumericUpDownEx numericUpDown;
        private DRARODOR.Controls.Default.DefaultComboBox comboBox_Channel;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel2;
        private FarPoint.Win.Spread.SheetView sheet_Sheet1;
        private DRARODOR.Component.Sheet sheet;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel3;

        #region Constructor
        public OuterIn()
        {
            // The designer wires the combo, spinner and cell handlers here, before any data
            // exists, so each handler must tolerate a null data field.
            InitializeComponent();

            // Widened past the designer's 40 so the time-stamp row headers fit.
            sheet.ActiveSheet.RowHeader.Columns[0].Width = 120;
        }
        #endregion

        #region Method

        /// <summary>
        /// Rebuilds the grid from the selected channel. Any exception is written to the trace and
        /// not rethrown, so the grid may be left partly filled; the finally block still restores
        /// layout and the cell handler.
        /// </summary>
        private void DataBinding()
        {
            try
            {
                this.SuspendLayout();
                // Detached while the grid is refilled so writing cell values does not echo back
                // into the data through sheet_CellChanged.
                sheet_Sheet1.CellChanged -= new FarPoint.Win.Spread.SheetViewEventHandler(sheet_CellChanged);

                // Setting the text here raises NumericUpDown_ValueChanged, which calls DataBinding
                // again; with the count unchanged that pass adds or removes nothing.
                numericUpDown.Text = data[comboBox_Channel.SelectedIndex].Count.ToString();

                // Keeping one row per value lets sheet_CellChanged use the grid row directly as
                // the list index.
                sheet.ActiveSheet.RowCount = data[comboBox_Channel.SelectedIndex].Count;

                for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
                {
                    sheet.ActiveSheet.Cells[i, 0].Value = data[comboBox_Channel.SelectedIndex][i];
                }
                sheet.ActiveSheet.Columns[0].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                sheet.ActiveSheet.Columns[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;

                // Row headers are stamped from the start date and time unit, so row i stands for
                // the i-th step after StartTime.Date.
                RowHeaderRender.Render(sheet.ActiveSheet, optionData.StartTime.Date, optionData.TimeUnit);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message + Environment.NewLine, "OuterIn Control - DataBinding");
            }
            finally
            {
                // Runs even when binding fails, so the handler is always re-attached and layout
                // resumed.
                this.ResumeLayout(true);
                sheet_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(sheet_CellChanged);
            }
        }

        #endregion

        #region Event Method

        private void comboBox_Channel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (null == data)
                return;

            DataBinding();
        }

        /// <summary>
        /// Resizes the selected channel's list to the spinner value, then rebinds the grid so rows
        /// and headers match. The SelectedIndex check covers an empty combo, which happens when
        /// there are no channels.
        /// </summary>
        private void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (null == data || comboBox_Channel.SelectedIndex < 0)
                return;

            // Growing pads the channel with zeros, e.g. 3 values and a spinner of 5 adds two 0.0
            // entries.
            if (numericUpDown.Value > data[comboBox_Channel.SelectedIndex].DataList.Count)
            {
                int count = (int)numericUpDown.Value - data[comboBox_Channel.SelectedIndex].DataList.Count;

                for (int i = 0; i < count; i++)
                {
                    data[comboBox_Channel.SelectedIndex].DataList.Add(0.0);
                }
            }
            else if (numericUpDown.Value + 1 == data[comboBox_Channel.SelectedIndex].DataList.Count)
            {
                data[comboBox_Channel.SelectedIndex].DataList.RemoveAt(data[comboBox_Channel.SelectedIndex].DataList.Count - 1);
            }
            else
            {
                // When the spinner equals the list count, last is Value - 1, so the loop below
                // runs zero times. This is the no-change pass reached from DataBinding.
                int last = data[comboBox_Channel.SelectedIndex].DataList.Count - 1;
                // Larger decreases remove repeatedly from the end of the list; e.g. 6 values and a
                // spinner of 2 removes the last value four times, leaving the first 2 values.
                for (int i = (int)numericUpDown.Value - 1; i < last; i++)
                {
                    data[comboBox_Channel.SelectedIndex].DataList.RemoveAt(data[comboBox_Channel.SelectedIndex].DataList.Count - 1);
                }
            }

            DataBinding();
        }

        /// <summary>
        /// Writes an edited cell back into the selected channel at the same row index. Rows line up
        /// with list indices because DataBinding set RowCount from the channel count.
        /// </summary>
        private void sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
        {
            if (null == data)
                return;

            // Header cells report -1 for row or column and have no data slot.
            if ((e.Row == -1) || (e.Column == -1))
                return;

            double value;

            try
            {
                value = Convert.ToDouble(sheet.ActiveSheet.Cells[e.Row, e.Column].Value);
            }
            catch
            {
                // Text that does not convert to a number is stored as 0.0 in both the grid and the
                // data, and the user is told of the correction.
                value = 0.0;

                sheet.ActiveSheet.Cells[e.Row, e.Column].Value = 0.0;

                DRARODOR.Util.InfoMessage("오류값 입력이 발생하였습니다. 0으로 자동 보정합니다.");
            }

            this.data[comboBox_Channel.SelectedIndex][e.Row] = value;
        }
        #endregion

        /// <summary>
        /// Setting any slot rebinds the whole control from slot 0. The cast with as gives null when
        /// slot 0 is not BaseOptionData, and the next line then throws.
        /// </summary>
        public override IDataObject this[int index]
        {
            set
            {
                base[index] = value;

                // Slot 0 is taken as the option data whichever index was set.
                optionData = this[0] as BaseOptionData;

                data = optionData.OuterInData;

                // With no channels the combo stays empty and no binding happens.
                if (0 == data.Count)
                    return;

                // Detached while the channel list is filled so selecting index 0 does not bind
                // early; binding then runs once below.
                comboBox_Channel.SelectedIndexChanged -= new EventHandler(comboBox_Channel_SelectedIndexChanged);
                for (int i = 0; i < data.Count; i++)
                {
                    // Labels are one-based, so channel index 2 is shown as 3.
                    comboBox_Channel.Items.Add((i + 1).ToString(), i);
                }
                comboBox_Channel.SelectedIndex = 0;
                comboBox_Channel.SelectedIndexChanged += new EventHandler(comboBox_Channel_SelectedIndexChanged);

                DataBinding();
            }
            get
            {
                return (base[index]);
            }
        }

        /// <summary>
        /// Releases the designer's component container before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            this.numericUpDown = new NumericUpDownEx();
            this.comboBox_Channel = new DRARODOR.Controls.Default.DefaultComboBox();
            this.DefaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.sheet = new DRARODOR.Component.Sheet();
            this.DefaultLabel3 = new DRARODOR.Controls.Default.DefaultLabel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown
            // 
            this.numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDown.Location = new System.Drawing.Point(87, 29);
            this.numericUpDown.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.numericUpDown.Name = "numericUpDown";
            this.numericUpDown.Size = new System.Drawing.Size(40, 21);
            this.numericUpDown.TabIndex = 10;
            this.numericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            // 
            // comboBox_Channel
            // 
            this.comboBox_Channel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Channel.Location = new System.Drawing.Point(87, 5);
            this.comboBox_Channel.Name = "comboBox_Channel";
            this.comboBox_Channel.Size = new System.Drawing.Size(40, 20);
            this.comboBox_Channel.TabIndex = 9;
            this.comboBox_Channel.SelectedIndexChanged += new System.EventHandler(this.comboBox_Channel_SelectedIndexChanged);
            // 
            // DefaultLabel2
            // 
            this.DefaultLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DefaultLabel2.AutoSize = true;
            this.DefaultLabel2.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel2.Location = new System.Drawing.Point(8, 7);
            this.DefaultLabel2.Name = "DefaultLabel2";
            this.DefaultLabel2.Size = new System.Drawing.Size(65, 12);
            this.DefaultLabel2.TabIndex = 13;
            this.DefaultLabel2.Text = "하도 번호 :";
            this.DefaultLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sheet_Sheet1.ColumnCount = 1;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "유입량";
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.Columns.Get(0).Label = "유입량";
            this.sheet_Sheet1.Columns.Get(0).Width = 63F;
            this.sheet_Sheet1.Columns.Get(0).Resizable = false;
            this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.sheet_Sheet1.DefaultStyle.Locked = false;
            this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sheet_Sheet1.RowHeader.Columns.Get(0).Width = 40F;
            this.sheet_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.SheetCornerStyle.Locked = false;
            this.sheet_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_CellChanged);
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // sheet
            // 
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "";
            this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.sheet.Location = new System.Drawing.Point(8, 59);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.ShowShape = true;
            this.sheet.Size = new System.Drawing.Size(120, 120);
            this.sheet.TabIndex = 11;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = tipAppearance1;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // DefaultLabel3
            // 
            this.DefaultLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DefaultLabel3.AutoSize = true;
            this.DefaultLabel3.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel3.Location = new System.Drawing.Point(8, 31);
            this.DefaultLabel3.Name = "DefaultLabel3";
            this.DefaultLabel3.Size = new System.Drawing.Size(65, 12);
            this.DefaultLabel3.TabIndex = 12;
            this.DefaultLabel3.Text = "유량 개수 :";
            this.DefaultLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OuterIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.numericUpDown);
            this.Controls.Add(this.comboBox_Channel);
            this.Controls.Add(this.DefaultLabel2);
            this.Controls.Add(this.sheet);
            this.Controls.Add(this.DefaultLabel3);
            this.Name = "OuterIn";
            this.Size = new System.Drawing.Size(136, 184);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
