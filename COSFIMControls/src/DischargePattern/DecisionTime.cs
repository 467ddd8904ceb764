/*
 * Shows one numeric editor between two labels and keeps it in step with a bound
 * COSFIM.Data.DecisionTime object. Setting the indexer binds element 0 and copies its Time into
 * the editor, while editor changes write back to that object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;

namespace COSFIM.Controls.DischargePattern
{
	/// <summary>
	/// DecisionTime의 요약 설명입니다.
	/// </summary>
	internal class DecisionTime : BaseControl
	{
		private System.ComponentModel.IContainer components;

		protected DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
		protected BlockNumberEditor textBox;
		protected DRARODOR.Controls.Default.DefaultLabel DefaultLabel2;

		#region Dispose method
		/// <summary>
		/// 사용하고 있는 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion

		#region Component heard
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		void InitializeComponent()
		{
			this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
			this.textBox = new BlockNumberEditor();
			this.DefaultLabel2 = new DRARODOR.Controls.Default.DefaultLabel();
			this.SuspendLayout();
			// 
			// defaultLabel1
			// 
			this.DefaultLabel1.AutoSize = true;
			this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel1.Location = new System.Drawing.Point(98, 70);
			this.DefaultLabel1.Name = "DefaultLabel1";
			this.DefaultLabel1.Size = new System.Drawing.Size(85, 12);
			this.DefaultLabel1.TabIndex = 4;
			this.DefaultLabel1.Text = "의사 결정 시간";
			// 
			// textBox
			// 
			this.textBox.Location = new System.Drawing.Point(192, 65);
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(100, 21);
			this.textBox.TabIndex = 2;
			this.textBox.Text = "0.0";
			this.textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox.Value = 0;
			this.textBox.ValueChanged += new System.EventHandler(this.textBox_ValueChanged);
			// 
			// defaultLabel2
			// 
			this.DefaultLabel2.AutoSize = true;
			this.DefaultLabel2.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel2.Location = new System.Drawing.Point(298, 70);
			this.DefaultLabel2.Name = "DefaultLabel2";
			this.DefaultLabel2.Size = new System.Drawing.Size(29, 12);
			this.DefaultLabel2.TabIndex = 3;
			this.DefaultLabel2.Text = "시간";
			// 
			// DecisionTime
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.DefaultLabel1);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.DefaultLabel2);
			this.Name = "DecisionTime";
			this.Size = new System.Drawing.Size(424, 150);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public DecisionTime()
		{
			InitializeComponent();			
		}

		private void textBox_ValueChanged(object sender, System.EventArgs e)
		{
			// Before the indexer binds a data object, edits change only the editor.
			if( data == null )
				return;

			data.Time = this.textBox.Value;
		}
		
		#region Properties
		
		[Description("의사 결정 시간을 가져오거나 설정합니다.")] 
		public double Time
		{
			get{ return textBox.Value; }
			set { textBox.Value = value; }
		}
		#endregion

		public override DRARODOR.Data.IDataObject this[int index]
		{
			get{ return base[index]; }
			set
			{
				base[index] = value;
				// Element 0 is bound whatever index was set; if it is no DecisionTime, data
				// becomes null and later edits stay in the editor.
				data = this[0] as  COSFIM.Data.DecisionTime;
				if( data != null )
					textBox.Value = data.Time;
			}
		}

		private COSFIM.Data.DecisionTime data;

	}
}
