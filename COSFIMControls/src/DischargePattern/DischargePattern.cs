/*
 * Shows a dam's discharge-pattern settings as a tab strip with one child editor per pattern.
 * Assigning an option object to index 0 stores it, hands its pattern data to the child editors and
 * selects the tab of the stored pattern. After that, switching tabs writes the chosen pattern back
 * into that same pattern data. Tab changes are ignored until index 0 has been assigned.
 */
namespace COSFIM.Controls.DischargePattern
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using DRARODOR;
	using DRARODOR.Data;
	using IDataObject = DRARODOR.Data.IDataObject;
	using DRARODOR.Controls;

	using COSFIM.Data;
	using COSFIM.Provider;

	/// <summary>
	/// Hosts one tab per discharge pattern. The selected tab is the dam's active pattern.
	/// </summary>
	public class DischargePattern : BaseControl
	{
		#region 컨트롤러
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl TabControl;
		private System.Windows.Forms.TabPage TabPage_CaseStudy;
		private CaseStudy caseStudy;
		private System.Windows.Forms.TabPage TabPage_TechnicalA;
		private Technical technicalA;
		private System.Windows.Forms.TabPage TabPage_SpilwayRuleCurve;
		private DecisionTime spillwayRuleCurve;
		private System.Windows.Forms.TabPage TabPage_Rigid;
		private Rigid rigid;
		private System.Windows.Forms.TabPage TabPage_AutoRom;
		private DecisionTime autoRom;
		private System.Windows.Forms.TabPage TabPage_TechnicalB;
		private Technical technicalB;
		#endregion

		#region 데이터
		COSFIM.Data.DischargePatternData patternData;

		#endregion

		#region Disposed
		/// <summary>
		/// Releases the designer's component container only when disposing managed resources, then
		/// lets the base class finish.
		/// </summary>
		protected override void Dispose(bool disposing)  {
			if (disposing) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.TabControl = new System.Windows.Forms.TabControl();
			this.TabPage_CaseStudy = new System.Windows.Forms.TabPage();
			this.TabPage_TechnicalA = new System.Windows.Forms.TabPage();
			this.TabPage_SpilwayRuleCurve = new System.Windows.Forms.TabPage();
			this.TabPage_Rigid = new System.Windows.Forms.TabPage();
			this.TabPage_AutoRom = new System.Windows.Forms.TabPage();
			this.TabPage_TechnicalB = new System.Windows.Forms.TabPage();
			this.caseStudy = new COSFIM.Controls.DischargePattern.CaseStudy();
			this.technicalA = new COSFIM.Controls.DischargePattern.Technical();
			this.spillwayRuleCurve = new COSFIM.Controls.DischargePattern.DecisionTime();
			this.rigid = new COSFIM.Controls.DischargePattern.Rigid();
			this.autoRom = new COSFIM.Controls.DischargePattern.DecisionTime();
			this.technicalB = new COSFIM.Controls.DischargePattern.Technical();
			this.TabControl.SuspendLayout();
			this.TabPage_CaseStudy.SuspendLayout();
			this.TabPage_TechnicalA.SuspendLayout();
			this.TabPage_SpilwayRuleCurve.SuspendLayout();
			this.TabPage_Rigid.SuspendLayout();
			this.TabPage_AutoRom.SuspendLayout();
			this.TabPage_TechnicalB.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabControl
			// 
			this.TabControl.Controls.Add(this.TabPage_CaseStudy);
			this.TabControl.Controls.Add(this.TabPage_TechnicalA);
			this.TabControl.Controls.Add(this.TabPage_SpilwayRuleCurve);
			this.TabControl.Controls.Add(this.TabPage_Rigid);
			this.TabControl.Controls.Add(this.TabPage_AutoRom);
			this.TabControl.Controls.Add(this.TabPage_TechnicalB);
			this.TabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabControl.HotTrack = true;
			this.TabControl.Location = new System.Drawing.Point(0, 0);
			this.TabControl.Name = "TabControl";
			this.TabControl.SelectedIndex = 0;
			this.TabControl.ShowToolTips = true;
			this.TabControl.Size = new System.Drawing.Size(588, 300);
			this.TabControl.TabIndex = 3;
			this.TabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
			// 
			// TabPage_CaseStudy
			// 
			this.TabPage_CaseStudy.Controls.Add(this.caseStudy);
			this.TabPage_CaseStudy.Location = new System.Drawing.Point(4, 22);
			this.TabPage_CaseStudy.Name = "TabPage_CaseStudy";
			this.TabPage_CaseStudy.Size = new System.Drawing.Size(580, 274);
			this.TabPage_CaseStudy.TabIndex = 0;
			this.TabPage_CaseStudy.Text = "Case Study";
			// 
			// TabPage_TechnicalA
			// 
			this.TabPage_TechnicalA.Controls.Add(this.technicalA);
			this.TabPage_TechnicalA.Location = new System.Drawing.Point(4, 22);
			this.TabPage_TechnicalA.Name = "TabPage_TechnicalA";
			this.TabPage_TechnicalA.Size = new System.Drawing.Size(580, 274);
			this.TabPage_TechnicalA.TabIndex = 1;
			this.TabPage_TechnicalA.Text = "Technical A";
			this.TabPage_TechnicalA.Visible = false;
			// 
			// TabPage_SpilwayRuleCurve
			// 
			this.TabPage_SpilwayRuleCurve.Controls.Add(this.spillwayRuleCurve);
			this.TabPage_SpilwayRuleCurve.Location = new System.Drawing.Point(4, 22);
			this.TabPage_SpilwayRuleCurve.Name = "TabPage_SpilwayRuleCurve";
			this.TabPage_SpilwayRuleCurve.Size = new System.Drawing.Size(580, 274);
			this.TabPage_SpilwayRuleCurve.TabIndex = 2;
			this.TabPage_SpilwayRuleCurve.Text = "Spillway Rule Curve";
			this.TabPage_SpilwayRuleCurve.Visible = false;
			// 
			// TabPage_Rigid
			// 
			this.TabPage_Rigid.Controls.Add(this.rigid);
			this.TabPage_Rigid.Location = new System.Drawing.Point(4, 22);
			this.TabPage_Rigid.Name = "TabPage_Rigid";
			this.TabPage_Rigid.Size = new System.Drawing.Size(580, 274);
			this.TabPage_Rigid.TabIndex = 3;
			this.TabPage_Rigid.Text = "Rigid";
			this.TabPage_Rigid.Visible = false;
			// 
			// TabPage_AutoRom
			// 
			this.TabPage_AutoRom.Controls.Add(this.autoRom);
			this.TabPage_AutoRom.Location = new System.Drawing.Point(4, 22);
			this.TabPage_AutoRom.Name = "TabPage_AutoRom";
			this.TabPage_AutoRom.Size = new System.Drawing.Size(580, 274);
			this.TabPage_AutoRom.TabIndex = 4;
			this.TabPage_AutoRom.Text = "Auto Rom";
			this.TabPage_AutoRom.Visible = false;
			// 
			// TabPage_TechnicalB
			// 
			this.TabPage_TechnicalB.Controls.Add(this.technicalB);
			this.TabPage_TechnicalB.Location = new System.Drawing.Point(4, 22);
			this.TabPage_TechnicalB.Name = "TabPage_TechnicalB";
			this.TabPage_TechnicalB.Size = new System.Drawing.Size(580, 274);
			this.TabPage_TechnicalB.TabIndex = 5;
			this.TabPage_TechnicalB.Text = "Technical B";
			this.TabPage_TechnicalB.Visible = false;
			// 
			// caseStudy
			// 
			this.caseStudy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.caseStudy.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.caseStudy.Location = new System.Drawing.Point(0, 3);
			this.caseStudy.Name = "caseStudy";
			this.caseStudy.Size = new System.Drawing.Size(584, 275);
			this.caseStudy.TabIndex = 0;
			// 
			// technicalA
			// 
			this.technicalA.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.technicalA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.technicalA.Location = new System.Drawing.Point(0, 0);
			this.technicalA.Name = "technicalA";
			this.technicalA.Size = new System.Drawing.Size(580, 274);
			this.technicalA.TabIndex = 0;
			this.technicalA.Time = 0;
			this.technicalA.Title = "Keeping Target Water Level";
			// 
			// spillwayRuleCurve
			// 
			this.spillwayRuleCurve.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.spillwayRuleCurve.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spillwayRuleCurve.Location = new System.Drawing.Point(0, 0);
			this.spillwayRuleCurve.Name = "spillwayRuleCurve";
			this.spillwayRuleCurve.Size = new System.Drawing.Size(580, 274);
			this.spillwayRuleCurve.TabIndex = 0;
			this.spillwayRuleCurve.Time = 0;
			// 
			// rigid
			// 
			this.rigid.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.rigid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rigid.Location = new System.Drawing.Point(0, 0);
			this.rigid.Name = "rigid";
			this.rigid.Rate = 0;
			this.rigid.Size = new System.Drawing.Size(580, 274);
			this.rigid.TabIndex = 0;
			this.rigid.Time = 0;
			// 
			// autoRom
			// 
			this.autoRom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.autoRom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.autoRom.Location = new System.Drawing.Point(0, 0);
			this.autoRom.Name = "autoRom";
			this.autoRom.Size = new System.Drawing.Size(580, 274);
			this.autoRom.TabIndex = 0;
			this.autoRom.Time = 0;
			// 
			// technicalB
			// 
			this.technicalB.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(244)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.technicalB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.technicalB.Location = new System.Drawing.Point(0, 0);
			this.technicalB.Name = "technicalB";
			this.technicalB.Size = new System.Drawing.Size(580, 274);
			this.technicalB.TabIndex = 0;
			this.technicalB.Time = 0;
			this.technicalB.Title = "Lowering Water Level for next flood";
			// 
			// DischargePattern
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.TabControl);
			this.Name = "DischargePattern";
			this.Size = new System.Drawing.Size(588, 300);
			this.TabControl.ResumeLayout(false);
			this.TabPage_CaseStudy.ResumeLayout(false);
			this.TabPage_TechnicalA.ResumeLayout(false);
			this.TabPage_SpilwayRuleCurve.ResumeLayout(false);
			this.TabPage_Rigid.ResumeLayout(false);
			this.TabPage_AutoRom.ResumeLayout(false);
			this.TabPage_TechnicalB.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 초기화 
		public DischargePattern()
		{
			InitializeComponent();
		}
		#endregion

		#region 액션 이벤트 함수
		private void TabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// While InitializeComponent runs, and before any data is assigned, index 0 is empty
			// and patternData is unset, so the designer's initial selection of tab 0 is ignored
			// here.
			if(this[0] == null) return;
			// SelectedIndex is -1 when no tab is selected, which would otherwise map to enum value
			// 0.
			if(TabControl.SelectedIndex == -1) return;

			// Tab order maps to the enum values starting at 1, so reordering the tabs changes
			// which pattern gets stored.
			patternData.DischargePattern = (COSFIM.Data.DischargePattern)(TabControl.SelectedIndex + 1);
		}
		#endregion

		#region Set / Get
		public override IDataObject this[int index]
		{
			get
			{
				return base[index];
			}

			set
			{
				base[index] = value;

				// Only index 0 pushes data into the child editors; any other index is just stored
				// by the base class.
				switch(index)
				{
					case 0:
						// The setter expects an OptionData at index 0.
						OptionData optionData = this[0] as OptionData;
						// The patternData indexes 2..6 correspond to tabs 1..5. Tab 0, Case Study,
						// takes the whole option object instead.
						patternData = optionData.DischargePatternObj;

						caseStudy[0] = optionData;
						
						technicalA[0] = patternData[2];
						// Only the two technical editors are given the dam name.
						technicalA.DamName = optionData.Name;

						autoRom[0] = patternData[5];

						rigid[0] = patternData[4];

						spillwayRuleCurve[0] = patternData[3];

						technicalB[0] = patternData[6];			
						technicalB.DamName = optionData.Name;

						// Setting this fires SelectedIndexChanged, which writes the same pattern
						// back, so it must come after patternData is assigned.
						TabControl.SelectedIndex = (int)patternData.DischargePattern - 1;
						break;
				}
			}
		}
		#endregion
	}
}
