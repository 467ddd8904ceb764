/*
 * Edits the power dam settings of an assigned River. Assigning a River through the indexer loads
 * its IsAHPRUL flag, two discharge percentages and each dam's HPOBSOUT flag into a checkbox,
 * number editors and a two-column sheet, and binds three time pickers to its start times. Each
 * edit handler writes straight back into river.HData.PowerDam and does nothing until a River is
 * assigned. Two events pass the flag checkbox and the pattern button on to the host.
 */
namespace COSFIM.Controls
{	
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using DRARODOR.Data;
	using COSFIM.Data;

	/// <summary>
	///		댐방류량에 대한 정보를 입력하기 위한 컨트롤 입니다.
	/// </summary>
	public class PowerDam: DRARODOR.Controls.BaseControl
	{
		/// <summary>
		/// The River being edited; it stays null until the indexer setter runs, and every handler
		/// checks it first.
		/// </summary>
		private COSFIM.Data.River river;
		private System.ComponentModel.IContainer components;
		private COSFIM.Controls.TimePicker TimePicker_Undercurrent;
		private DRARODOR.Component.Sheet sprWaterpowerDam;
		private FarPoint.Win.Spread.SheetView sprWaterpowerDam_Sheet1;
		private COSFIM.Controls.TimePicker TimePicker_Regulation;
		private DRARODOR.Controls.Default.DefaultCheckBox checkBox;
		private COSFIM.Controls.TimePicker timePicker_Preparation;
		private DRARODOR.Controls.Default.DefaultGroupBox DefaultGroupBox2;
		private DRARODOR.Controls.Default.DefaultButton button_DischargePattern;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
		private DRARODOR.Controls.Default.DefaultGroupBox DefaultGroupBox1;
		private COSFIM.Controls.BlockNumberEditor numberBox_PreparationDischarge;
		private COSFIM.Controls.BlockNumberEditor numberBox_UndercurrentDischarge;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel2;
		private System.Windows.Forms.CheckBox checkBox_All;

		/// <summary>
		/// Raised with the button as sender; this control does nothing else on the click.
		/// </summary>
		public event EventHandler DischargePatternClick;		

		private void checkBox_CheckedChanged(object sender, System.EventArgs e)
		{			
			if(this.river == null)
				return;

			// Turning the flag off only disables the start-time group; the bound times keep their
			// values.
			this.river.HData.PowerDam.IsAHPRUL = this.checkBox.Checked;
			this.DefaultGroupBox1.Enabled = this.checkBox.Checked;

			if(this.AHPRULCheck != null)
				this.AHPRULCheck(sender, e);
		}

		/// <summary>
		/// Raised after the flag and the group's enabled state are updated, so subscribers see the
		/// new value.
		/// </summary>
		public event EventHandler AHPRULCheck;

		/// <summary>
		/// Initializes a new instance of the PowerDam class.
		/// </summary>
		public PowerDam():base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();			
			this.sprWaterpowerDam.ActiveSheet.RowHeaderVisible = false;
		}

		/// <summary>
		/// modeling TimeUnit.
		/// </summary>
		[Description("모형의 분석 단위를 가져오거나 설정합니다.")]
		public int TimeInteval
		{
			set
			{
				// The designer sets each picker's interval to 0, so a zero time unit leaves the
				// pickers and their bindings untouched. Any other value needs river already set.
				if(value == 0)
					return;

				this.timePicker_Preparation.TimeInteval = value;
				this.TimePicker_Regulation.TimeInteval = value;
				this.TimePicker_Undercurrent.TimeInteval = value;

				// Each binding is cleared before it is added because this setter runs again on
				// every River assignment. Windows Forms refuses a second binding to the same
				// property.
				this.timePicker_Preparation.DataBindings.Clear();
				this.timePicker_Preparation.DataBindings.Add("SimpleDateTime", this.river.HData.PowerDam, "Preparation");

				this.TimePicker_Regulation.DataBindings.Clear();
				this.TimePicker_Regulation.DataBindings.Add("SimpleDateTime", this.river.HData.PowerDam, "Regulation");

				this.TimePicker_Undercurrent.DataBindings.Clear();
				this.TimePicker_Undercurrent.DataBindings.Add("SimpleDateTime", this.river.HData.PowerDam, "Undercurrent");
			}
		}

		/// <summary>
		/// 유입량을 가져오거나 설정합니다.
		/// </summary>
		public override DRARODOR.Data.IDataObject this[int index]
		{
			get{ return base[index];}
			set
			{
				base[index] = value;
				// The rest of the setter reads river.HData, so the assigned object must be a
				// River.
				this.river = value as COSFIM.Data.River;

				// If this changes Checked, checkBox_CheckedChanged runs now with river already
				// set. It writes the same flag back and raises AHPRULCheck.
				this.checkBox.Checked = this.river.HData.PowerDam.IsAHPRUL;
				this.DefaultGroupBox1.Enabled = this.checkBox.Checked;
				
				// Done after river is set, because the TimeInteval setter binds to
				// river.HData.PowerDam.
				this.TimeInteval = this.river.TimeUnit;

				this.numberBox_PreparationDischarge.Value = this.river.HData.PowerDam.PreparationDischarge;
				this.numberBox_UndercurrentDischarge.Value = this.river.HData.PowerDam.UndercurrentDischarge;

				// The designer formats only six rows, but column 1's default cell type is a
				// checkbox. Rows past the sixth still show checkboxes.
				this.sprWaterpowerDam.ActiveSheet.RowCount = this.river.HData.PowerDam.DamArray.Length;

				for(int i = 0; i < this.sprWaterpowerDam.ActiveSheet.RowCount; i++)
				{
					this.sprWaterpowerDam.ActiveSheet.Cells[i, 0].Text = this.river.HData.PowerDam[i].Name;
					this.sprWaterpowerDam.ActiveSheet.Cells[i, 1].Value = this.river.HData.PowerDam[i].HPOBSOUT;
				}
			}
		}	

		private void button_DischargePattern_Click(object sender, System.EventArgs e)
		{
			if(this.DischargePatternClick != null)
				this.DischargePatternClick(sender, e);
		}

		private void sprWaterpowerDam_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
		{
			if(this.river == null)
				return;

			// Only column 1 holds a flag. Convert.ToBoolean turns a null cell value into false.
			if(e.Column == 1)
				this.river.HData.PowerDam[e.Row].HPOBSOUT = Convert.ToBoolean(this.sprWaterpowerDam.ActiveSheet.Cells[e.Row, e.Column].Value);

		}

		private void numberBox_PreparationDischarge_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.river == null)
				return;

			this.river.HData.PowerDam.PreparationDischarge = (int)this.numberBox_PreparationDischarge.Value;
		}

		private void numberBox_UndercurrentDischarge_ValueChanged(object sender, System.EventArgs e)
		{
			if(this.river == null)
				return;

			this.river.HData.PowerDam.UndercurrentDischarge = (int)this.numberBox_UndercurrentDischarge.Value;
		}

		private void checkBox_All_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.river == null)
				return;

			// Each row's cell and model flag are written together so the sheet and HData stay in
			// step.
			if(this.checkBox_All.Checked == true)
			{
				for(int i = 0; i < this.sprWaterpowerDam.ActiveSheet.RowCount; i++)
				{
					this.sprWaterpowerDam.ActiveSheet.Cells[i, 1].Value = true;
					this.river.HData.PowerDam[i].HPOBSOUT = true;
				}
			}
			else
			{
				for(int i = 0; i < this.sprWaterpowerDam.ActiveSheet.RowCount; i++)
				{
					this.sprWaterpowerDam.ActiveSheet.Cells[i, 1].Value = false;
					this.river.HData.PowerDam[i].HPOBSOUT = false;
				}
			}
		}

		/// <summary> 
		/// 사용되고 있는 모든 자원을 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is only disposed when called from Dispose(), not from a finalizer.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
		{
			FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType2 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType3 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType4 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType5 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType6 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType7 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
			this.TimePicker_Undercurrent = new COSFIM.Controls.TimePicker();
			this.sprWaterpowerDam = new DRARODOR.Component.Sheet();
			this.sprWaterpowerDam_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.TimePicker_Regulation = new COSFIM.Controls.TimePicker();
			this.checkBox = new DRARODOR.Controls.Default.DefaultCheckBox();
			this.timePicker_Preparation = new COSFIM.Controls.TimePicker();
			this.DefaultGroupBox2 = new DRARODOR.Controls.Default.DefaultGroupBox();
			this.button_DischargePattern = new DRARODOR.Controls.Default.DefaultButton();
			this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
			this.DefaultGroupBox1 = new DRARODOR.Controls.Default.DefaultGroupBox();
			this.numberBox_PreparationDischarge = new COSFIM.Controls.BlockNumberEditor();
			this.numberBox_UndercurrentDischarge = new COSFIM.Controls.BlockNumberEditor();
			this.DefaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
			this.checkBox_All = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.sprWaterpowerDam)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sprWaterpowerDam_Sheet1)).BeginInit();
			this.DefaultGroupBox2.SuspendLayout();
			this.DefaultGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// TimePicker_Undercurrent
			// 
			this.TimePicker_Undercurrent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
			this.TimePicker_Undercurrent.ForeColor = System.Drawing.Color.Sienna;
			this.TimePicker_Undercurrent.Location = new System.Drawing.Point(8, 48);
			this.TimePicker_Undercurrent.Name = "TimePicker_Undercurrent";
			this.TimePicker_Undercurrent.SimpleDateTime = new DRARODOR.Data.SimpleDateTime(new System.DateTime(2008, 1, 8, 10, 54, 0, 0));
			this.TimePicker_Undercurrent.Size = new System.Drawing.Size(216, 24);
			this.TimePicker_Undercurrent.TabIndex = 1;
			this.TimePicker_Undercurrent.TimeInteval = 0;
			this.TimePicker_Undercurrent.Title = "저류";
			// 
			// sprWaterpowerDam
			// 
			this.sprWaterpowerDam.About = "2.5.2007.2005";
			this.sprWaterpowerDam.AccessibleDescription = "sprWaterpowerDam";
			this.sprWaterpowerDam.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
			this.sprWaterpowerDam.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.sprWaterpowerDam.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.sprWaterpowerDam.Location = new System.Drawing.Point(8, 40);
			this.sprWaterpowerDam.Name = "sprWaterpowerDam";
			this.sprWaterpowerDam.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
			this.sprWaterpowerDam.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																						  this.sprWaterpowerDam_Sheet1});
			this.sprWaterpowerDam.ShowShape = true;
			this.sprWaterpowerDam.Size = new System.Drawing.Size(136, 144);
			this.sprWaterpowerDam.TabIndex = 26;
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.sprWaterpowerDam.TextTipAppearance = tipAppearance1;
			this.sprWaterpowerDam.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.sprWaterpowerDam.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.sprWaterpowerDam_ButtonClicked);
			// 
			// sprWaterpowerDam_Sheet1
			// 
			this.sprWaterpowerDam_Sheet1.Reset();
			this.sprWaterpowerDam_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.sprWaterpowerDam_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.sprWaterpowerDam_Sheet1.ColumnCount = 2;
			this.sprWaterpowerDam_Sheet1.RowCount = 6;
			this.sprWaterpowerDam_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic2;
			this.sprWaterpowerDam_Sheet1.Cells.Get(0, 1).CellType = checkBoxCellType1;
			this.sprWaterpowerDam_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sprWaterpowerDam_Sheet1.Cells.Get(0, 1).Locked = false;
			this.sprWaterpowerDam_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sprWaterpowerDam_Sheet1.Cells.Get(1, 1).CellType = checkBoxCellType2;
			this.sprWaterpowerDam_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sprWaterpowerDam_Sheet1.Cells.Get(1, 1).Locked = false;
			this.sprWaterpowerDam_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sprWaterpowerDam_Sheet1.Cells.Get(2, 1).CellType = checkBoxCellType3;
			this.sprWaterpowerDam_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sprWaterpowerDam_Sheet1.Cells.Get(2, 1).Locked = false;
			this.sprWaterpowerDam_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sprWaterpowerDam_Sheet1.Cells.Get(3, 1).CellType = checkBoxCellType4;
			this.sprWaterpowerDam_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sprWaterpowerDam_Sheet1.Cells.Get(3, 1).Locked = false;
			this.sprWaterpowerDam_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sprWaterpowerDam_Sheet1.Cells.Get(4, 1).CellType = checkBoxCellType5;
			this.sprWaterpowerDam_Sheet1.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sprWaterpowerDam_Sheet1.Cells.Get(4, 1).Locked = false;
			this.sprWaterpowerDam_Sheet1.Cells.Get(4, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sprWaterpowerDam_Sheet1.Cells.Get(5, 1).CellType = checkBoxCellType6;
			this.sprWaterpowerDam_Sheet1.Cells.Get(5, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sprWaterpowerDam_Sheet1.Cells.Get(5, 1).Locked = false;
			this.sprWaterpowerDam_Sheet1.Cells.Get(5, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sprWaterpowerDam_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "댐명";
			this.sprWaterpowerDam_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "관측방류";
			this.sprWaterpowerDam_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
			this.sprWaterpowerDam_Sheet1.ColumnHeader.Columns.Default.Visible = true;
			this.sprWaterpowerDam_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
			this.sprWaterpowerDam_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sprWaterpowerDam_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sprWaterpowerDam_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.sprWaterpowerDam_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sprWaterpowerDam_Sheet1.Columns.Default.Resizable = false;
			this.sprWaterpowerDam_Sheet1.Columns.Default.Visible = true;
			this.sprWaterpowerDam_Sheet1.Columns.Get(0).BackColor = System.Drawing.Color.DimGray;
			this.sprWaterpowerDam_Sheet1.Columns.Get(0).ForeColor = System.Drawing.Color.White;
			this.sprWaterpowerDam_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sprWaterpowerDam_Sheet1.Columns.Get(0).Label = "댐명";
			this.sprWaterpowerDam_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.sprWaterpowerDam_Sheet1.Columns.Get(0).Width = 74F;
			this.sprWaterpowerDam_Sheet1.Columns.Get(1).CellType = checkBoxCellType7;
			this.sprWaterpowerDam_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.sprWaterpowerDam_Sheet1.Columns.Get(1).Label = "관측방류";
			this.sprWaterpowerDam_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.sprWaterpowerDam_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
			this.sprWaterpowerDam_Sheet1.DefaultStyle.Locked = false;
			this.sprWaterpowerDam_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.sprWaterpowerDam_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.sprWaterpowerDam_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
			this.sprWaterpowerDam_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold);
			this.sprWaterpowerDam_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.sprWaterpowerDam_Sheet1.RowHeader.DefaultStyle.Locked = false;
			this.sprWaterpowerDam_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.sprWaterpowerDam_Sheet1.RowHeader.Rows.Default.Resizable = false;
			this.sprWaterpowerDam_Sheet1.Rows.Default.Resizable = false;
			this.sprWaterpowerDam_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(105)))), ((int)(((byte)(107)))));
			this.sprWaterpowerDam_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
			this.sprWaterpowerDam_Sheet1.SheetCornerStyle.Locked = false;
			this.sprWaterpowerDam_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.sprWaterpowerDam_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// TimePicker_Regulation
			// 
			this.TimePicker_Regulation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
			this.TimePicker_Regulation.ForeColor = System.Drawing.Color.Sienna;
			this.TimePicker_Regulation.Location = new System.Drawing.Point(8, 80);
			this.TimePicker_Regulation.Name = "TimePicker_Regulation";
			this.TimePicker_Regulation.SimpleDateTime = new DRARODOR.Data.SimpleDateTime(new System.DateTime(2008, 1, 8, 10, 54, 0, 0));
			this.TimePicker_Regulation.Size = new System.Drawing.Size(216, 24);
			this.TimePicker_Regulation.TabIndex = 1;
			this.TimePicker_Regulation.TimeInteval = 0;
			this.TimePicker_Regulation.Title = "조절";
			// 
			// checkBox
			// 
			this.checkBox.ForeColor = System.Drawing.Color.Sienna;
			this.checkBox.Location = new System.Drawing.Point(24, 11);
			this.checkBox.Name = "checkBox";
			this.checkBox.Size = new System.Drawing.Size(128, 24);
			this.checkBox.TabIndex = 28;
			this.checkBox.Text = "첨두수위 조절여부";
			this.checkBox.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
			// 
			// timePicker_Preparation
			// 
			this.timePicker_Preparation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
			this.timePicker_Preparation.ForeColor = System.Drawing.Color.Sienna;
			this.timePicker_Preparation.Location = new System.Drawing.Point(8, 16);
			this.timePicker_Preparation.Name = "timePicker_Preparation";
			this.timePicker_Preparation.SimpleDateTime = new DRARODOR.Data.SimpleDateTime(new System.DateTime(2008, 1, 8, 10, 54, 0, 0));
			this.timePicker_Preparation.Size = new System.Drawing.Size(216, 24);
			this.timePicker_Preparation.TabIndex = 1;
			this.timePicker_Preparation.TimeInteval = 0;
			this.timePicker_Preparation.Title = "예비";
			// 
			// DefaultGroupBox2
			// 
			this.DefaultGroupBox2.Controls.Add(this.sprWaterpowerDam);
			this.DefaultGroupBox2.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultGroupBox2.Location = new System.Drawing.Point(283, 11);
			this.DefaultGroupBox2.Name = "DefaultGroupBox2";
			this.DefaultGroupBox2.Size = new System.Drawing.Size(157, 196);
			this.DefaultGroupBox2.TabIndex = 35;
			this.DefaultGroupBox2.TabStop = false;
			this.DefaultGroupBox2.Text = "관측방류";
			// 
			// button_DischargePattern
			// 
			this.button_DischargePattern.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_DischargePattern.Location = new System.Drawing.Point(188, 9);
			this.button_DischargePattern.Name = "button_DischargePattern";
			this.button_DischargePattern.Size = new System.Drawing.Size(75, 23);
			this.button_DischargePattern.TabIndex = 34;
			this.button_DischargePattern.Text = "방류패턴";
			this.button_DischargePattern.Click += new System.EventHandler(this.button_DischargePattern_Click);
			// 
			// DefaultLabel1
			// 
			this.DefaultLabel1.AutoSize = true;
			this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel1.Location = new System.Drawing.Point(24, 160);
			this.DefaultLabel1.Name = "DefaultLabel1";
			this.DefaultLabel1.Size = new System.Drawing.Size(193, 12);
			this.DefaultLabel1.TabIndex = 31;
			this.DefaultLabel1.Text = "예비방류시 유입량 대비 방류율(%)";
			// 
			// DefaultGroupBox1
			// 
			this.DefaultGroupBox1.Controls.Add(this.timePicker_Preparation);
			this.DefaultGroupBox1.Controls.Add(this.TimePicker_Regulation);
			this.DefaultGroupBox1.Controls.Add(this.TimePicker_Undercurrent);
			this.DefaultGroupBox1.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultGroupBox1.Location = new System.Drawing.Point(24, 35);
			this.DefaultGroupBox1.Name = "DefaultGroupBox1";
			this.DefaultGroupBox1.Size = new System.Drawing.Size(240, 112);
			this.DefaultGroupBox1.TabIndex = 29;
			this.DefaultGroupBox1.TabStop = false;
			this.DefaultGroupBox1.Text = "시작시간";
			// 
			// numberBox_PreparationDischarge
			// 
			this.numberBox_PreparationDischarge.Location = new System.Drawing.Point(224, 157);
			this.numberBox_PreparationDischarge.Name = "numberBox_PreparationDischarge";
			this.numberBox_PreparationDischarge.Size = new System.Drawing.Size(40, 21);
			this.numberBox_PreparationDischarge.TabIndex = 33;
			this.numberBox_PreparationDischarge.Text = "0";
			this.numberBox_PreparationDischarge.Value = 0;
			this.numberBox_PreparationDischarge.ValueChanged += new System.EventHandler(this.numberBox_PreparationDischarge_ValueChanged);
			// 
			// numberBox_UndercurrentDischarge
			// 
			this.numberBox_UndercurrentDischarge.Location = new System.Drawing.Point(224, 186);
			this.numberBox_UndercurrentDischarge.Name = "numberBox_UndercurrentDischarge";
			this.numberBox_UndercurrentDischarge.Size = new System.Drawing.Size(40, 21);
			this.numberBox_UndercurrentDischarge.TabIndex = 32;
			this.numberBox_UndercurrentDischarge.Text = "0";
			this.numberBox_UndercurrentDischarge.Value = 0;
			this.numberBox_UndercurrentDischarge.ValueChanged += new System.EventHandler(this.numberBox_UndercurrentDischarge_ValueChanged);
			// 
			// DefaultLabel2
			// 
			this.DefaultLabel2.AutoSize = true;
			this.DefaultLabel2.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel2.Location = new System.Drawing.Point(24, 189);
			this.DefaultLabel2.Name = "DefaultLabel2";
			this.DefaultLabel2.Size = new System.Drawing.Size(169, 12);
			this.DefaultLabel2.TabIndex = 30;
			this.DefaultLabel2.Text = "저류시 유입량 대비 방류율(%)";
			// 
			// checkBox_All
			// 
			this.checkBox_All.AutoSize = true;
			this.checkBox_All.Location = new System.Drawing.Point(291, 29);
			this.checkBox_All.Name = "checkBox_All";
			this.checkBox_All.Size = new System.Drawing.Size(48, 16);
			this.checkBox_All.TabIndex = 36;
			this.checkBox_All.Text = "일괄";
			this.checkBox_All.UseVisualStyleBackColor = true;
			this.checkBox_All.CheckedChanged += new System.EventHandler(this.checkBox_All_CheckedChanged);
			// 
			// PowerDam
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkBox_All);
			this.Controls.Add(this.checkBox);
			this.Controls.Add(this.DefaultGroupBox2);
			this.Controls.Add(this.button_DischargePattern);
			this.Controls.Add(this.DefaultLabel1);
			this.Controls.Add(this.DefaultGroupBox1);
			this.Controls.Add(this.numberBox_PreparationDischarge);
			this.Controls.Add(this.numberBox_UndercurrentDischarge);
			this.Controls.Add(this.DefaultLabel2);
			this.Name = "PowerDam";
			this.Size = new System.Drawing.Size(464, 216);
			((System.ComponentModel.ISupportInitialize)(this.sprWaterpowerDam)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sprWaterpowerDam_Sheet1)).EndInit();
			this.DefaultGroupBox2.ResumeLayout(false);
			this.DefaultGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion		
	}
}
