/*
 * Provides a grid editor for a list of flux correction entries, each holding a number and a
 * correction factor. The indexer setter receives an option object, keeps its flux-correction
 * collection and calls DataBinding to fill one sheet row per entry. sheet_CellChanged writes each
 * edited cell back into that collection, and the up-down counter grows or trims the collection
 * before rebinding. DataBinding detaches the cell handler while it writes, so loading rows never
 * feeds back into the data. A combo cell type at the end also draws an image chosen by the cell's
 * integer value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Diagnostics;
////////////////////////////////////////
using DRARODOR.Data;
using DRARODOR.Component;
using COSFIM.Data;
////////////////////////////////////////

namespace COSFIM.Controls
{
	/// <summary>
	/// Summary for FluxCorrection.
	/// </summary>
	public class FluxCorrection : DRARODOR.Controls.BaseControl
	{
		/// <summary>
		/// Typed collection that the sheet edits; it is null until the indexer is set, and both
		/// event handlers return early while it is.
		/// </summary>
		private COSFIM.Data.FluxCorrection data = null;
        private System.ComponentModel.IContainer components = null;
        private DRARODOR.Component.Sheet sheet;
        private FarPoint.Win.Spread.SheetView sheet_Sheet1;
        /// <summary>
        /// Its value is the wanted entry count; changing it resizes data and rebinds the sheet.
        /// </summary>
        private NumericUpDownEx numericUpDown;

        public FluxCorrection()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		#region DataBinding

		private void DataBinding()
        {
            try
            {
                // Detached so the cell writes below don't raise sheet_CellChanged and copy the
                // same values back; the finally block reattaches it even when binding fails.
                this.sheet_Sheet1.CellChanged -= 
					new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_CellChanged);

                this.SuspendLayout();

                // Row count follows the list exactly, so rows left over from an earlier, longer
                // list are dropped; a null data throws here and is only traced.
                this.sheet.ActiveSheet.RowCount = this.data.Count;
                for (int i=0;i<this.sheet.ActiveSheet.RowCount;i++)
                {
                    this.sheet.ActiveSheet.Cells[i, 0].Value = this.data[i].Number;
                    this.sheet.ActiveSheet.Cells[i, 1].Value = this.data[i].Correction;
                }
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex.Message + System.Environment.NewLine, "FluxCorrection Control - DataBinding");
            }
            finally
            {
                this.ResumeLayout(true);

				this.sheet_Sheet1.CellChanged += 
					new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_CellChanged);
			}
		}

		private void sheet_CellChanged(object sender, FarPoint.Win.Spread.SheetViewEventArgs e)
		{
            try
            {
                if (this.data == null)
                {
                    return;
                }

                // An index of -1 doesn't name a single cell, so there is nothing to copy back.
                if (e.Row == -1 || e.Column == -1)
                {
                    return;
                }

                object obj = this.sheet.ActiveSheet.Cells[e.Row, e.Column].Value;

                switch (e.Column)
                {
                    case 0:
                        this.data[e.Row].Number = (int)Convert.ToDouble(obj);
                        break;
                    case 1:
                        this.data[e.Row].Correction = Convert.ToDouble(obj);
                        break;
                }
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex.Message + System.Environment.NewLine, "FluxCorrection Control - sheet_CellChanged");
            }
        }

        private void numericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.data == null)
                {
                    return;
                }

                // Growing: for Count 3 and Value 5, two default entries are appended.
                if (this.numericUpDown.Value > this.data.Count)
                {
                    int iCnt = (int)this.numericUpDown.Value - this.data.Count;
                    for (int i=0;i<iCnt;i++)
                    {
                        this.data.Add(new COSFIM.Data.FluxCorrectionData());
                    }
                }
                else if ((this.numericUpDown.Value + 1) == this.data.Count)
                {
                    // Dropping by exactly one removes the last entry, e.g. Count 3 and Value 2.
                    this.data.RemoveAt(this.data.Count - 1);
                }
                else
                {
                    // Larger drops remove repeatedly at index Value, so later entries shift
                    // into it and the first Value entries stay; the counter value is read each
                    // pass.
                    int iCnt = this.data.Count - 1; 
                    // Count 5 and Value 2: iCnt is 4 and i runs 1 to 3, so three removals at index
                    // 2 leave 2 entries; when Value equals Count the loop doesn't run and nothing
                    // changes.
                    for (int i=(int)this.numericUpDown.Value - 1;i<iCnt;i++)
                    {
                        this.data.RemoveAt((int)this.numericUpDown.Value);
                    }
                }
                // Rebinding resets the sheet's row count to the new list size.
                this.DataBinding();
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex.Message + Environment.NewLine, "FluxCorrection Control - numericUpDown_ValueChanged");
            }
        }


        #endregion


        #region Method & Properties

        #region Indexer

        public override DRARODOR.Data.IDataObject this[int index] 
		{
			get { return base[index]; }
			set 
            {
                try
                {
                    // A value that is not a BaseOptionData throws an InvalidCastException, which
                    // is caught and traced, leaving data as it was.
                    base[index] = (DRARODOR.Data.IDataObject)((COSFIM.Data.BaseOptionData)value).FluxCorrection;
                    // The handlers work on this typed reference, read back from base slot 0.
                    this.data = this[0] as COSFIM.Data.FluxCorrection; 

                    // Binding
                    this.DataBinding();

                    // Shows the loaded entry count in the counter so it starts matched to the
                    // list.
                    this.numericUpDown.Text = this.data.Count.ToString();
                }
                catch(Exception ex)
                {
                    Trace.WriteLine(ex.Message + System.Environment.NewLine, "FluxCorrection Control - Indexer");
                }
            }
		}

		#endregion

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (this.components != null)  
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#endregion


		#region Component Designer generated code

		#region InitializeComponent

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			NumberCellType wz1 = new NumberCellType();
			NumberCellType wz2 = new NumberCellType();
			this.sheet = new DRARODOR.Component.Sheet();
			this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.numericUpDown = new COSFIM.Controls.NumericUpDownEx();
			((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// sheet
			// 
			this.sheet.About = "2.5.2007.2005";
			this.sheet.AccessibleDescription = "";
			this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
			this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.sheet.Location = new System.Drawing.Point(4, 28);
			this.sheet.Name = "sheet";
			this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																			   this.sheet_Sheet1});
			this.sheet.Size = new System.Drawing.Size(172, 200);
			this.sheet.TabIndex = 3;
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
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
			this.sheet_Sheet1.ColumnCount = 2;
			this.sheet_Sheet1.RowCount = 1;
			this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
			this.sheet_Sheet1.Cells.Get(0, 0).Value = 2;
			this.sheet_Sheet1.Cells.Get(0, 1).Value = 1;
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "하도번호";
			this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "보정계수";
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			wz1.DecimalPlaces=0;
			this.sheet_Sheet1.Columns.Get(0).CellType = wz1;
			this.sheet_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(0).Label = "하도번호";
			this.sheet_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			wz2.DecimalPlaces=2;
			this.sheet_Sheet1.Columns.Get(1).CellType = wz2;
			this.sheet_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(1).Label = "보정계수";
			this.sheet_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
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
			this.sheet_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.sheet_CellChanged);
			this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// numericUpDown
			// 
			this.numericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.numericUpDown.Location = new System.Drawing.Point(4, 4);
			this.numericUpDown.Name = "numericUpDown";
			this.numericUpDown.Size = new System.Drawing.Size(96, 21);
			this.numericUpDown.TabIndex = 2;
			this.numericUpDown.Value = new System.Decimal(new int[] {
																		1,
																		0,
																		0,
																		0});
			this.numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
			// 
			// FluxCorrection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.sheet);
			this.Controls.Add(this.numericUpDown);
			this.Name = "FluxCorrection";
			this.Size = new System.Drawing.Size(180, 232);
			((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#endregion
	}

	public class ImageComboCellType : FarPoint.Win.Spread.CellType.ComboBoxCellType
	{
		/// <summary>
		/// The list given here supplies the images drawn by PaintCell; with a null list only the
		/// combo is painted.
		/// </summary>
		public ImageComboCellType(ImageList imageList)
		{
			this.ImageList = imageList; 
		}

		public override void PaintCell(
			System.Drawing.Graphics g, 
			Rectangle r, 
			FarPoint.Win.Spread.Appearance appearance, 
			object value, 
			bool isSelected, 
			bool isLocked, 
			float zoomFactor)
		{
			base.PaintCell(
				g, 
				r, 
				appearance, 
				value, 
				isSelected, 
				isLocked, 
				zoomFactor); 

			if (this.ImageList != null && (value is int || value is Enum)) 
			{
				// Only an int or enum cell value is used as an index into the image list; other
				// values draw no image.
				int index = (int) value; 

				// Drawn after base.PaintCell so the image lands on top of the painted combo, one
				// pixel in from the cell's top-left corner.
				g.DrawImage(
					this.ImageList.Images[index], 
					r.Location.X + 1, 
					r.Location.Y + 1); 
			}
		}
	}
}
