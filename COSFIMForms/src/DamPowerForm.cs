/*
 * Edits one user's permission list as checkboxes beside a list of names. Assigning a provider to
 * indexer slot 0 fills the sheet from the basin or dam spec file, depending on the user's power.
 * It then ticks the rows whose tag appears in the stored comma-separated POWLIST. USRID must be
 * set before that assignment, because both provider queries read it. New clears every tick, the
 * all-select button sets every tick, and Save joins the checked tags and writes them back to that
 * user's record.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DRARODOR.Forms;
using COSFIM.IO.SPEC;
using COSFIM.Provider;

namespace COSFIM.Forms
{
	/// <summary>
	/// DamPowerForm에 대한 요약 설명입니다.
	/// </summary>
	internal class DamPowerForm : BaseForm
	{
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private IContainer components;
        internal FarPoint.Win.Spread.SheetView sheet_Sheet1;
        private DRARODOR.Component.Sheet sheet;
        private DRARODOR.Controls.Default.DefaultImageButton button_New;
        private DRARODOR.Controls.Default.DefaultImageButton button_Save;
        private DRARODOR.Controls.Default.DefaultImageButton button_AllSelect;
        /// <summary>
        /// Assigned only by indexer slot 0, and Save relies on it being set first.
        /// </summary>
        private BaseProvider connector;
        /// <summary>
        /// The user whose permission row is read and updated; it is set through USRID.
        /// </summary>
        private String id;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form 디자이너에서 생성한 코드

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.sheet = new DRARODOR.Component.Sheet();
            this.button_New = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_Save = new DRARODOR.Controls.Default.DefaultImageButton();
            this.button_AllSelect = new DRARODOR.Controls.Default.DefaultImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).BeginInit();
            this.SuspendLayout();
            // 
            // sheet_Sheet1
            // 
            this.sheet_Sheet1.Reset();
            this.sheet_Sheet1.SheetName = "Sheet1";
            this.sheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Formulas and custom names must be loaded with R1C1 reference style
            this.sheet_Sheet1.ColumnCount = 2;
            this.sheet_Sheet1.RowCount = 0;
            this.sheet_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "댐명";
            this.sheet_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "선택";
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.sheet_Sheet1.Columns.Get(0).BackColor = System.Drawing.Color.DimGray;
            this.sheet_Sheet1.Columns.Get(0).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.sheet_Sheet1.Columns.Get(0).ForeColor = System.Drawing.Color.White;
            this.sheet_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(0).Label = "댐명";
            this.sheet_Sheet1.Columns.Get(0).Locked = true;
            this.sheet_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(0).Width = 100F;
            this.sheet_Sheet1.Columns.Get(1).CellType = checkBoxCellType1;
            this.sheet_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(1).Label = "선택";
            this.sheet_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.sheet_Sheet1.Columns.Get(1).Width = 40F;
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
            // 
            // sheet
            // 
            this.sheet.About = "2.5.2007.2005";
            this.sheet.AccessibleDescription = "";
            this.sheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sheet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
            this.sheet.Location = new System.Drawing.Point(8, 39);
            this.sheet.Name = "sheet";
            this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sheet_Sheet1});
            this.sheet.ShowShape = false;
            this.sheet.Size = new System.Drawing.Size(200, 384);
            this.sheet.TabIndex = 6;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.sheet.TextTipAppearance = tipAppearance1;
            this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // button_New
            // 
            this.button_New.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_New.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_New.FocusRectangleEnabled = true;
            this.button_New.Image = null;
            this.button_New.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_New.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_New.ImageBorderEnabled = false;
            this.button_New.ImageDropShadow = false;
            this.button_New.ImageFocused = null;
            this.button_New.ImageInactive = null;
            this.button_New.ImageMouseOver = null;
            this.button_New.ImageNormal = global::COSFIM.Forms.Properties.Resources.new1;
            this.button_New.ImagePressed = null;
            this.button_New.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_New.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_New.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_New.Location = new System.Drawing.Point(16, 7);
            this.button_New.Name = "button_New";
            this.button_New.OffsetPressedContent = true;
            this.button_New.Size = new System.Drawing.Size(64, 23);
            this.button_New.StretchImage = false;
            this.button_New.TabIndex = 5;
            this.button_New.Text = "초기화";
            this.button_New.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button_New.TextDropShadow = true;
            this.button_New.Click += new System.EventHandler(this.button_New_Click);
            // 
            // button_Save
            // 
            this.button_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Save.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_Save.FocusRectangleEnabled = true;
            this.button_Save.Image = null;
            this.button_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Save.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_Save.ImageBorderEnabled = false;
            this.button_Save.ImageDropShadow = false;
            this.button_Save.ImageFocused = null;
            this.button_Save.ImageInactive = null;
            this.button_Save.ImageMouseOver = null;
            this.button_Save.ImageNormal = global::COSFIM.Forms.Properties.Resources.save;
            this.button_Save.ImagePressed = null;
            this.button_Save.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_Save.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_Save.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_Save.Location = new System.Drawing.Point(152, 7);
            this.button_Save.Name = "button_Save";
            this.button_Save.OffsetPressedContent = true;
            this.button_Save.Size = new System.Drawing.Size(56, 23);
            this.button_Save.StretchImage = false;
            this.button_Save.TabIndex = 3;
            this.button_Save.Text = "저장";
            this.button_Save.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button_Save.TextDropShadow = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_AllSelect
            // 
            this.button_AllSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_AllSelect.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_AllSelect.FocusRectangleEnabled = true;
            this.button_AllSelect.Image = null;
            this.button_AllSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_AllSelect.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_AllSelect.ImageBorderEnabled = false;
            this.button_AllSelect.ImageDropShadow = false;
            this.button_AllSelect.ImageFocused = null;
            this.button_AllSelect.ImageInactive = null;
            this.button_AllSelect.ImageMouseOver = null;
            this.button_AllSelect.ImageNormal = global::COSFIM.Forms.Properties.Resources.properties;
            this.button_AllSelect.ImagePressed = null;
            this.button_AllSelect.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_AllSelect.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_AllSelect.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_AllSelect.Location = new System.Drawing.Point(88, 7);
            this.button_AllSelect.Name = "button_AllSelect";
            this.button_AllSelect.OffsetPressedContent = true;
            this.button_AllSelect.Size = new System.Drawing.Size(56, 23);
            this.button_AllSelect.StretchImage = false;
            this.button_AllSelect.TabIndex = 4;
            this.button_AllSelect.Text = "전체";
            this.button_AllSelect.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button_AllSelect.TextDropShadow = true;
            this.button_AllSelect.Click += new System.EventHandler(this.button_AllSelect_Click);
            // 
            // DamPowerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(216, 430);
            this.Controls.Add(this.sheet);
            this.Controls.Add(this.button_New);
            this.Controls.Add(this.button_Save);
            this.Controls.Add(this.button_AllSelect);
            this.Name = "DamPowerForm";
            this.Text = "댐별 사용권한설정";
            ((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		
		public DamPowerForm() : base()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();

		}

        /// <summary>
        /// Only changes the sheet; nothing reaches the database until Save.
        /// </summary>
        private void button_New_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
            {
                sheet.ActiveSheet.Cells[i, 1].Value = false;
            }
        }

        private void button_AllSelect_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
            {
                sheet.ActiveSheet.Cells[i, 1].Value = true;
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. a'b becomes
        /// a''b; null passes through as null.
        /// </summary>
        private static String EscapeSql(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            lock (this)
            {
                // Runs through Invoke on the UI thread because it reads sheet cells; Invoke blocks
                // until it finishes, so the message box appears only after the update returns.
                MethodInvoker method = () =>
                {
                    StringBuilder builder = new StringBuilder(1024);

                    for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
                    {
                        if (Convert.ToBoolean(sheet.ActiveSheet.Cells[i, 1].Value))
                        {
                            // Tag, not the displayed name, holds the code that is stored.
                            builder.AppendFormat("{0},", sheet.ActiveSheet.Cells[i, 0].Tag.ToString());
                        }
                    }

                    // Drops the trailing comma, so checked tags A and B give "A,B" rather than
                    // "A,B,". With nothing checked, an empty string is stored.
                    if (builder.Length > 0)
                    {
                        builder.Remove(builder.Length - 1, 1);
                    }

                    String command = String.Format("update {0} set PowList = '{1}' where USRID = '{2}'", "DUBUSRIF", EscapeSql(builder.ToString()), EscapeSql(id));
                    connector.SingleUpdateQuery(command);
                };
                Invoke(method);
            }
            MessageBox.Show("저장 완료!");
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
                    // The base stores every value, and only slot 0 gets further handling.
                    base[index] = value;
                    switch (index)
                    {
                        case 0:
                            {
                                connector = value as BaseProvider;

                                Power power = connector.GetPower(id);
                                // Users with Power.User get basin rows; any other power gets dam
                                // rows.
                                if (power == Power.User)
                                {
                                    BasinSPECReader basinReader = new BasinSPECReader("C:\\COSFIM\\GUI\\BASIN.SPEC");
                                    sheet.ActiveSheet.RowCount = basinReader.Count;

                                    for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
                                    {
                                        sheet.ActiveSheet.Cells[i, 0].Value = basinReader[i].Name;
                                        // Right-pads the basin code with zeros to seven
                                        // characters, e.g. 1012 becomes "1012000". Matching
                                        // against POWLIST compares this exact string.
                                        sheet.ActiveSheet.Cells[i, 0].Tag =
                                            string.Format(basinReader[i].Code.ToString().PadRight(7, '0'));
                                    }
                                }
                                else
                                {
                                    DamSPECReader damReader = new DamSPECReader("C:\\COSFIM\\GUI\\DAM.SPEC");
                                    sheet.ActiveSheet.RowCount = damReader.Count;
                                    for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
                                    {
                                        sheet.ActiveSheet.Cells[i, 0].Value = damReader[i].Name;
                                        // The dam tag is the code object itself; comparisons use
                                        // its ToString.
                                        sheet.ActiveSheet.Cells[i, 0].Tag = damReader[i].Code;
                                    }
                                }

                                DataTable pTable = connector.GetPowerTable(id);

                                // A null table returns before any stored tick is restored.
                                if (pTable == null)
                                {
                                    return;
                                }

                                // Only the first row of the table is read.
                                DataRow pDR = pTable.Rows[0];
                                
                                // Each comma piece ticks every row whose tag string equals it
                                // exactly, so "1012" would not match "1012000".
                                string[] pTemp = pDR["POWLIST"].ToString().Split(',');

                                foreach (string pItem in pTemp)
                                {
                                    for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
                                    {
                                        if (sheet.ActiveSheet.Cells[i, 0].Tag.ToString() == pItem)
                                        {
                                            sheet.ActiveSheet.Cells[i, 1].Value = true;
                                        }
                                    }
                                }

                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the setter is passed to TraceWriter and not rethrown, which
                    // can leave the sheet partly filled.
                    TraceWriter(ex);
                }
            }
        }

        /// <summary>
        /// Must be assigned before indexer slot 0, since GetPower and GetPowerTable read id at that
        /// moment.
        /// </summary>
        public String USRID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
	}
}
