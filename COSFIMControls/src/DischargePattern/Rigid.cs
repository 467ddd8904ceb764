/*
 * Edits a rigid discharge pattern: a decision time and a control rate, each held in a numeric
 * editor and mirrored into a COSFIM.Data.Rigid object. Assigning through the indexer caches
 * element 0 as that object and loads both editors from it; afterwards each editor's ValueChanged
 * handler writes its value back into the cached object.
 */
using System;
using System.ComponentModel;

namespace COSFIM.Controls.DischargePattern
{
    /// <summary>
    /// Rigid에 대한 요약 설명입니다.
    /// </summary>
    internal class Rigid : DecisionTime
	{
		private System.ComponentModel.IContainer components;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel3;
		private COSFIM.Controls.BlockNumberEditor textBox_Rate;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel4;

		/// <summary>
		/// Stays null until the indexer is set, so edits made before then are not stored anywhere.
		/// </summary>
		COSFIM.Data.Rigid data = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.DefaultLabel3 = new DRARODOR.Controls.Default.DefaultLabel();
            this.textBox_Rate = new COSFIM.Controls.BlockNumberEditor();
            this.DefaultLabel4 = new DRARODOR.Controls.Default.DefaultLabel();
            this.SuspendLayout();
            // 
            // DefaultLabel1
            // 
            this.DefaultLabel1.Location = new System.Drawing.Point(112, 88);
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(208, 83);
            this.textBox.ValueChanged += new System.EventHandler(this.textBox_ValueChanged);
            // 
            // DefaultLabel2
            // 
            this.DefaultLabel2.Location = new System.Drawing.Point(312, 88);
            // 
            // DefaultLabel3
            // 
            this.DefaultLabel3.AutoSize = true;
            this.DefaultLabel3.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel3.Location = new System.Drawing.Point(112, 59);
            this.DefaultLabel3.Name = "DefaultLabel3";
            this.DefaultLabel3.Size = new System.Drawing.Size(49, 12);
            this.DefaultLabel3.TabIndex = 7;
            this.DefaultLabel3.Text = "조 절 율";
            // 
            // textBox_Rate
            // 
            this.textBox_Rate.Location = new System.Drawing.Point(208, 56);
            this.textBox_Rate.Name = "textBox_Rate";
            this.textBox_Rate.Size = new System.Drawing.Size(100, 21);
            this.textBox_Rate.TabIndex = 6;
            this.textBox_Rate.Text = "0";
            this.textBox_Rate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Rate.Value = 0D;
            this.textBox_Rate.ValueChanged += new System.EventHandler(this.textBox_Rate_ValueChanged);
            // 
            // DefaultLabel4
            // 
            this.DefaultLabel4.AutoSize = true;
            this.DefaultLabel4.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel4.Location = new System.Drawing.Point(312, 59);
            this.DefaultLabel4.Name = "DefaultLabel4";
            this.DefaultLabel4.Size = new System.Drawing.Size(15, 12);
            this.DefaultLabel4.TabIndex = 5;
            this.DefaultLabel4.Text = "%";
            // 
            // Rigid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DefaultLabel3);
            this.Controls.Add(this.textBox_Rate);
            this.Controls.Add(this.DefaultLabel4);
            this.Name = "Rigid";
            this.Controls.SetChildIndex(this.DefaultLabel4, 0);
            this.Controls.SetChildIndex(this.textBox, 0);
            this.Controls.SetChildIndex(this.textBox_Rate, 0);
            this.Controls.SetChildIndex(this.DefaultLabel1, 0);
            this.Controls.SetChildIndex(this.DefaultLabel2, 0);
            this.Controls.SetChildIndex(this.DefaultLabel3, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public Rigid()
			: base()
		{
			InitializeComponent();
		}

		private void textBox_Rate_ValueChanged(object sender, System.EventArgs e)
		{
			// The designer sets Value to 0 inside InitializeComponent, which raises this event
			// before any data object is attached.
			if (this.data == null)
				return;

			this.data.Rate = this.textBox_Rate.Value;
		}

		private void textBox_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.data == null)
				return;

			this.data.Time = this.textBox.Value;
		}

		[Description("조절율을 가져오거나 설정합니다.")]
		public int Rate
		{
			get { return int.Parse(this.textBox_Rate.Text); }
			set { this.textBox_Rate.Value = value; }
		}

		
		public override DRARODOR.Data.IDataObject this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				base[index] = value;

				this.data = this[0] as COSFIM.Data.Rigid;

				this.textBox.Value = this.data.Time;
				this.textBox_Rate.Value = data.Rate;
			}
		}
	}
}
