/*
 * Shows a form for choosing an input file. It fills user details and a water-system list from two
 * data objects, then offers dams and a file code for the chosen system. The indexer takes a
 * provider in slot 0 and a river set in slot 1. Setting slot 1 runs DataBinding, which reads the
 * provider, so slot 0 must be set first. OnWaterSystemChanged refills the dam combo and
 * damFileCodeList together, and picking a dam copies the file code at the same index into
 * TextBox_FilePath.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DRARODOR.Controls;
using DRARODOR.Controls.Default;
using DRARODOR.Data;
using DRARODOR.Forms;
using DRARODOR.Process;

using COSFIM.Data;
using COSFIM.Process;
using COSFIM.Provider;
using COSFIM.IO.SPEC;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

namespace COSFIM.Forms
{
	/// <summary>
	/// 입력파일 형식 폼
	/// </summary>
	internal class PrimitiveFileForm : DRARODOR.Forms.BaseFileForm
	{
		#region Field

        internal const string ZipFIleName = "C:\\COSFIM\\GUI\\TEMP\\temp.ZIP";

        private System.ComponentModel.IContainer components = null;
        private DRARODOR.Controls.Default.DefaultComboBox comboBox_DamName;
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel3;
        private DRARODOR.Process.InternalThread inThread;

        private ProgressForm pForm = new ProgressForm();
		
		private RiverSet riverSet;
		
		private BaseProvider connector;

		private CellClickEventArgs cellClickEventArgs = null;

        /// <summary>
        /// Holds file codes in the same order as comboBox_DamName's items, so an item's index is
        /// also its index here.
        /// </summary>
        private List<string> damFileCodeList = new List<string>();
		#endregion Field

		#region 생성자 * 소멸자

		/// <summary>
		/// 생성자
		/// </summary>
		public PrimitiveFileForm()
		{
			InitializeComponent();

            // Index 0 and 1 are the two cases that OnWaterSystemChanged switches on.
            this.ComboBox_Type.Items.Add("상류");
            this.ComboBox_Type.Items.Add("하류");
            this.ComboBox_Type.SelectedIndex = 0;
		}

        private void comboBox_DamName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works only because the two lists share an order: the third dam listed reads
            // damFileCodeList[2].
            this.TextBox_FilePath.Text = this.damFileCodeList[this.comboBox_DamName.SelectedIndex];
        }
		#endregion 생성자 * 소멸자

        #region  Override Method
        protected override void OnTypeChanged()
        {
            // The type decides which spec file feeds the dam list, so a type change needs the same
            // rebuild.
            OnWaterSystemChanged();
        }
        protected override void OnWaterSystemChanged()
        {
            if (this.ComboBox_WaterSystem.SelectedIndex == -1)
            {
                return;
            }

            switch (this.ComboBox_Type.SelectedIndex)
            {
                case 0: //상류댐일 경우
                    DamSPECReader spec = new DamSPECReader("C:\\COSFIM\\GUI\\DAM.SPEC");
                    this.damFileCodeList.Clear();
                    this.comboBox_DamName.Enabled = true;
                    this.TextBox_FilePath.Enabled = true;
                    this.ComboBox_WaterSystem.Enabled = true;
                    this.comboBox_DamName.Items.Clear();
                    // The water system's Value is converted to an int code that filters the dams.
                    // Each dam adds its name and code to the combo and its file code to the
                    // parallel list.
                    foreach (var item in spec.GetWaterSystemDamList(Convert.ToInt32(this.ComboBox_WaterSystem.Items[this.ComboBox_WaterSystem.SelectedIndex].Value)))
                    {
                        this.comboBox_DamName.Items.Add(item.Name, item.Code);
                        this.damFileCodeList.Add(item.FileCode);
                    }

                    break;
                case 1: //하류댐일 경우
                    // This spec is looked up by the water system's Label, not its Value, and
                    // yields one entry. The dam combo is therefore disabled and holds a single
                    // fixed item.
                    BasinSPECReader basinSPEC = new BasinSPECReader("C:\\COSFIM\\GUI\\BASIN.SPEC");
                    this.damFileCodeList.Clear();                    
                    BasinSPECData data = basinSPEC[this.ComboBox_WaterSystem.Items[this.ComboBox_WaterSystem.SelectedIndex].Label];
                    this.damFileCodeList.Add(data.FileCode);
                    this.comboBox_DamName.Enabled = false;
                    this.TextBox_FilePath.Enabled = false;
                    this.ComboBox_WaterSystem.Enabled = true;
                    this.comboBox_DamName.Items.Clear();
                    this.comboBox_DamName.Items.Add("하류", data.Code);
                    break;
            }
            // Selecting the first item lets SelectedIndexChanged copy its file code into the path
            // box. With no items, the box keeps its old text.
            if (this.comboBox_DamName.Items.Count > 0)
            {
                this.comboBox_DamName.SelectedIndex = 0;
            }
        }
        protected override void OnDataObjectCreated(int arrayCount)
        {
            // The count passed in is ignored and two slots are requested, matching the two indexes
            // the indexer handles.
            base.OnDataObjectCreated(2);
        }
        protected override void OnCellClick(CellClickEventArgs e)
        {
            this.cellClickEventArgs = e;
        }
        protected override void OnCellDoubleClick(CellClickEventArgs e)
        {
            this.cellClickEventArgs = e;
        }
        #endregion

        #region 변수 및 속성

        /// <summary>
        /// 스레드
        /// </summary>
        protected InternalThread InThread
        {
            get { return this.inThread; }
            set { this.inThread = value; }
        }
        /// <summary>
        /// ProgressForm
        /// </summary>
        protected ProgressForm ProgressForm
        {
            get { return this.pForm; }
        }
        /// <summary>
        /// 하천 및 유역 정보
        /// </summary>
        protected RiverSet RiverSet
        {
            get { return this.riverSet; }
        }
        /// <summary>
        /// 사용자 정보
        /// </summary>
        protected BaseProvider Connector
        {
            get { return this.connector; }
        }
        protected CellClickEventArgs CellClickEventArgs
        {
            get
            {
                return this.cellClickEventArgs;
            }
        }
        protected DRARODOR.Controls.Default.DefaultComboBox ComboBox_DamName
        {
            get { return this.comboBox_DamName; }
        }

        /// <summary>
        /// 사용자 정보 -> Form Comtorol
        /// </summary>
        protected override void DataBinding()
        {
            // Writes the provider's ID, name and ORG into column 2 of rows 0 to 2, so Connector
            // must already be set.
            this.Sheet_User.ActiveSheet.Cells[0, 2].Value = this.Connector.ID;			
			this.Sheet_User.ActiveSheet.Cells[1, 2].Value = this.Connector.Name;
			this.Sheet_User.ActiveSheet.Cells[2, 2].Value = this.Connector.ORG;

            this.ComboBox_WaterSystem.BeginUpdate();
            this.ComboBox_WaterSystem.Items.Clear();
            foreach (River river in this.RiverSet)
            {
                this.ComboBox_WaterSystem.Items.Add(river.Name, river.Code);
            }

            this.ComboBox_WaterSystem.EndUpdate();

            // Gives OnWaterSystemChanged a valid selection. An empty river set leaves the index at
            // -1, and it returns early.
            if (this.ComboBox_WaterSystem.Items.Count > 0)
            {
                this.ComboBox_WaterSystem.SelectedIndex = 0;
            }

            // Save and Delete both follow IsPower(), so they are always enabled or disabled
            // together.
            this.Button_Save.Enabled = this.Connector.IsPower();
            this.Button_Delete.Enabled = this.Connector.IsPower();
        }
        /// <summary>
		/// [0] Userdata 			[1] Riverset
		/// </summary>
		public override DRARODOR.Data.IDataObject this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				// The base slot is stored first, then a typed copy is cached. A value of another
				// type leaves the field null because of the as cast. Only slot 1 triggers binding.
				base[index] = value;
                switch (index)
                {
                    case 0:
                        this.connector = value as BaseProvider;
                        break;
                    case 1:
                        this.riverSet = value as RiverSet;
                        DataBinding();
                        break;
                }
			}
		}
		#endregion 변수 * 속성

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.DefaultLabel3 = new DRARODOR.Controls.Default.DefaultLabel();
            this.comboBox_DamName = new DRARODOR.Controls.Default.DefaultComboBox();
            this.SuspendLayout();
            // 
            // DefaultLabel3
            // 
            this.DefaultLabel3.AutoSize = true;
            this.DefaultLabel3.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel3.Location = new System.Drawing.Point(16, 72);
            this.DefaultLabel3.Name = "DefaultLabel3";
            this.DefaultLabel3.Size = new System.Drawing.Size(29, 12);
            this.DefaultLabel3.TabIndex = 114;
            this.DefaultLabel3.Text = "댐명";
            // 
            // comboBox_DamName
            // 
            this.comboBox_DamName.Location = new System.Drawing.Point(72, 72);
            this.comboBox_DamName.Name = "comboBox_DamName";
            this.comboBox_DamName.Size = new System.Drawing.Size(120, 20);
            this.comboBox_DamName.TabIndex = 115;
            this.comboBox_DamName.SelectedIndexChanged += new System.EventHandler(this.comboBox_DamName_SelectedIndexChanged);
            // 
            // PrimitiveFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 329);
            this.Controls.Add(this.DefaultLabel3);
            this.Controls.Add(this.comboBox_DamName);
            this.Name = "PrimitiveFileForm";
            this.Text = "PrimitiveFileForm";
            this.Controls.SetChildIndex(this.comboBox_DamName, 0);
            this.Controls.SetChildIndex(this.DefaultLabel3, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
