/*
 * Shows the dams listed in C:\COSFIM\GUI\DAM.SPEC as grid rows, each with a checkbox, and keeps
 * the numbers of the checked dams in the NDANORD list of the river set given to the form. Indexer
 * slot 0 must hold the provider before slot 1 receives the river set, because slot 1 reads the
 * provider's power mode to choose which dams to list. Each row keeps its dam number in the Tag of
 * column 0. The buttons and checkbox clicks edit that shared list in place and do nothing until
 * slot 1 has set it.
 */
#region import

using System;
using System.ComponentModel;
using System.Collections.Generic;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using DRARODOR.Forms;
using DRARODOR.IO;

using COSFIM.Data;
using COSFIM.IO.SPEC;
using COSFIM.Provider;
#endregion

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// DamOrderForm에 대한 요약 설명입니다.
    /// </summary>
    internal class DamOrderForm : BaseForm
    {

        #region 멤버필드
        private System.ComponentModel.IContainer components;
        internal FarPoint.Win.Spread.SheetView sheet_Sheet1;      
        private DRARODOR.Component.Sheet sheet;
        private DRARODOR.Controls.Default.DefaultImageButton button_New;
        private DRARODOR.Controls.Default.DefaultImageButton button_AllSelect;

        // provider
        private BaseProvider provider;

        // 사용자 댐
        private NDANORD nDANORD;
        #endregion

        #region 윈도우 폼 디자이너에서 생성한 코드
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() 
        {
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType4 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			this.sheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.sheet = new DRARODOR.Component.Sheet();
			this.button_New = new DRARODOR.Controls.Default.DefaultImageButton();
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
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.sheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheet_Sheet1.Columns.Get(0).BackColor = System.Drawing.Color.DimGray;
			this.sheet_Sheet1.Columns.Get(0).Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.sheet_Sheet1.Columns.Get(0).ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(0).Label = "댐명";
			this.sheet_Sheet1.Columns.Get(0).Locked = true;
			this.sheet_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(0).Width = 100F;
			this.sheet_Sheet1.Columns.Get(1).CellType = checkBoxCellType4;
			this.sheet_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(1).Label = "선택";
			this.sheet_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sheet_Sheet1.Columns.Get(1).Width = 40F;
			this.sheet_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.sheet_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
			this.sheet_Sheet1.DefaultStyle.Locked = false;
			this.sheet_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.sheet_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.sheet_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
			this.sheet_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sheet_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sheet_Sheet1.RowHeader.DefaultStyle.Locked = false;
			this.sheet_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sheet_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(107)), ((System.Byte)(105)), ((System.Byte)(107)));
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
			this.sheet.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.sheet.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
			this.sheet.Location = new System.Drawing.Point(8, 39);
			this.sheet.Name = "sheet";
			this.sheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																			this.sheet_Sheet1});
			this.sheet.Size = new System.Drawing.Size(200, 384);
			this.sheet.TabIndex = 5;
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.sheet.TextTipAppearance = tipAppearance1;
			this.sheet.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.sheet.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sheet_ButtonClicked);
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
			this.button_New.ImageNormal = COSFIM.Forms.Properties.Resources.new1;
			this.button_New.ImagePressed = null;
			this.button_New.InnerBorderColor = System.Drawing.Color.LightGray;
			this.button_New.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
			this.button_New.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
			this.button_New.Location = new System.Drawing.Point(16, 7);
			this.button_New.Name = "button_New";
			this.button_New.OffsetPressedContent = true;
			this.button_New.Size = new System.Drawing.Size(64, 23);
			this.button_New.StretchImage = false;
			this.button_New.TabIndex = 3;
			this.button_New.Text = "초기화";
			this.button_New.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.button_New.TextDropShadow = true;
			this.button_New.Click += new System.EventHandler(this.button_New_Click);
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
			this.button_AllSelect.ImageNormal = COSFIM.Forms.Properties.Resources.properties;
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
			// DamOrderForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(216, 430);
			this.Controls.Add(this.sheet);
			this.Controls.Add(this.button_New);
			this.Controls.Add(this.button_AllSelect);
			this.Name = "DamOrderForm";
			this.Text = "사용자댐 설정";
			((System.ComponentModel.ISupportInitialize)(this.sheet_Sheet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sheet)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        #region 리소스 해제..
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then hands off to the base
        /// form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region 생성자 / 소멸자
        public DamOrderForm() 
        {
            InitializeComponent();
        }
        #endregion

        #region 폼 메서드 (멤버변수로 프로바이더 가지고 있는지..)
        /// <summary>
        /// 폼에 data 설정후 후처리 작업
        /// </summary>
        /// <param name="arrayCount">폼에 필요한 데이터 갯수</param>
        protected override void OnDataObjectCreated(int arrayCount)
        {
            // Ignores arrayCount and always passes 2, matching the two indexer slots: 0 for the
            // provider, 1 for the river set.
            base.OnDataObjectCreated(2);
        }

        #endregion

        #region 버튼 이밴트 처리
        /// <summary>
        /// 폼내에서 버튼이밴트 처리
        /// </summary>
        private void button_New_Click(object sender, System.EventArgs e)
        {
            // Before slot 1 has supplied the list there is nothing to reset.
            if(nDANORD == null)
            {
                return;
            }

            for( int i = 0; i < sheet.ActiveSheet.RowCount; i++ )
            {
                sheet.ActiveSheet.Cells[i, 1].Value = false;
            }

            // After every checkbox has been cleared, the list is emptied too, so no dam is
            // selected.
            nDANORD.Clear();
        }

        /// <summary>
        /// 폼내에서 버튼이밴트 처리
        /// </summary>
        private void button_AllSelect_Click(object sender, System.EventArgs e)
        {

            if(nDANORD == null)
            {
                return;
            }

            // Clearing first keeps the loop from adding duplicates. The list then holds every
            // row's Tag number in grid row order, e.g. rows tagged 4, 2, 7 give 4, 2, 7.
            nDANORD.Clear();

            for( int i = 0; i < sheet.ActiveSheet.RowCount; i++ )
            {
                sheet.ActiveSheet.Cells[i, 1].Value = true;
                nDANORD.Add(Convert.ToInt32(sheet.ActiveSheet.Cells[i, 0].Tag));
            }
        }
        #endregion

        #region 그리드 이밴트 처리
        /// <summary>
        /// 그리드 안에 있는 체크박스 이밴트 처리
        /// </summary>
        private void sheet_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            if(nDANORD == null)
            {
                return;
            }

            // 체크박스 확인용
            if ( e.Column == 1 ) 
            {
                // 체크 이전상태
                if(Convert.ToBoolean(sheet.ActiveSheet.Cells[e.Row, e.Column].Value) == true)
                {
                    // When the clicked checkbox reads true, the whole list is rebuilt from the
                    // checked rows instead of being appended to, so its order follows the grid.
                    // With rows tagged 3, 5, 8 and rows 0 and 2 checked, the list becomes 3, 8
                    // whatever order they were clicked in.
                    nDANORD.Clear();

                    // 체크박스 상태에 따른 값 설정.
                    for( int i = 0; i < sheet.ActiveSheet.RowCount; i++ )
                    {
                        // 체크박스가 되어 있으면
                        if(Convert.ToBoolean(sheet.ActiveSheet.Cells[i, e.Column].Value) == true)
                        {
                            nDANORD.Add(Convert.ToInt32(sheet.ActiveSheet.Cells[i, 0].Tag));
                        }
                    }
                }
                else
                {
                    // Otherwise only the clicked row's number is removed, and the other selections
                    // stay.
                    nDANORD.Remove(Convert.ToInt32(sheet.ActiveSheet.Cells[e.Row, 0].Tag));
                }
            }
        }
        #endregion

        #region 프로퍼티
        public override DRARODOR.Data.IDataObject this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                // Exceptions from either slot go to TraceWriter and do not propagate. This
                // includes a null provider when slot 1 arrives before slot 0, and it can leave the
                // grid partly filled.
                try
                {
                    base[index] = value;
                
                    switch (index)
                    {
                        case 0:
                        {
                            // The as-cast stores null if the value is not a BaseProvider.
                            this.provider = value as BaseProvider;
                            break;
                        }
                        case 1:
                        {
                            // The spec file is reread from this fixed path every time slot 1 is
                            // assigned.
                            DamSPECReader spec = new DamSPECReader(@"C:\COSFIM\GUI\DAM.SPEC");
                            // LOT/LOI 모드는 그대로 가는 것이므로 계통번호를 대체할 필요가 없음
                            if (provider.Power == Provider.Power.LOP)
                            {
                                // In LOP mode every spec entry becomes a row: its name goes in
                                // column 0, and its NdamDat goes in the Tag that the handlers
                                // convert to the stored number.
                                sheet.ActiveSheet.RowCount = spec.Count;
                                for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
                                {
                                    sheet.ActiveSheet.Cells[i, 0].Value = spec[i].Name;
                                    sheet.ActiveSheet.Cells[i, 0].Tag = spec[i].NdamDat;
                                }
                            }
                            // LORT 모드는 운영모드에서만 지원할 것이므로 댐의 실시간 모드 683 상태(사용하지 않음)를 제외시킴
                            else if (provider.Power == Provider.Power.LORT) 
                            {
                                List<DamSPECData> damList = new List<DamSPECData>();
                                foreach (DamSPECData speData in spec)
                                {
                                    // LORT lists only dams whose water-system code, right-padded
                                    // with '0' to seven characters, the provider reports as
                                    // contained; e.g. 1012 is checked as "1012000". Any other
                                    // power mode leaves the rows as they were.
                                    if (provider.IsContainPower(speData.WaterSystem.ToString().PadRight(7, '0')))
                                    {
                                        damList.Add(speData);
                                    }
                                }

                                sheet.ActiveSheet.RowCount = damList.Count;
                                for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
                                {
                                    sheet.ActiveSheet.Cells[i, 0].Value = damList[i].Name;
                                    sheet.ActiveSheet.Cells[i, 0].Tag = damList[i].NdamDat;
                                }
                            }

                            // 버튼 클릭 상태에 따라 세팅
                            this.nDANORD = (value as RiverSet).NDANORD;
                            // Restores the checkmarks by comparing each row's Tag text with each
                            // stored number. A number with no matching row stays in the list but
                            // shows no check.
                            foreach (int num in nDANORD)
                            {
                                for (int i = 0; i < sheet.ActiveSheet.RowCount; i++)
                                {
                                    if (sheet.ActiveSheet.Cells[i, 0].Tag.ToString() == num.ToString())
                                    {
                                        sheet.ActiveSheet.Cells[i, 1].Value = true;
                                    }
                                }
                            }

                            break;
                        }
                    }
                }
                catch (Exception e)
                {
                    TraceWriter(e);
                }
            }
        }
        #endregion
    }
}
