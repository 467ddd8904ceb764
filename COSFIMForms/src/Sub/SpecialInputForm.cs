/*
 * Lets the user switch four special-input flags on a river's data and relays each input button to
 * a public event. Setting the indexer stores the River and copies its flags into the check boxes:
 * from CurrentData in single mode, otherwise from the first entry of Data. Each CheckedChanged
 * handler writes the new state back. In single mode it writes only to CurrentData. Otherwise it
 * writes to every item the river enumerates, and for three of the flags also to HData. The River
 * must be assigned through the indexer before any check box changes, because the handlers read the
 * river field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using COSFIM.Data;

namespace COSFIM.Forms.Sub {
	/// <summary>
	/// SpecialInputForm에 대한 요약 설명입니다.
	/// </summary>
	internal class SpecialInputForm : DRARODOR.Forms.BaseForm {
		/// <summary>
		/// Set only by the indexer and null until then, so a check box change before assignment
		/// throws inside its handler and is traced.
		/// </summary>
		private River river;

		public SpecialInputForm()
		{
			try{
				//
				// Windows Form 디자이너 지원에 필요합니다.
				//
				InitializeComponent();
			}
			catch( System.Exception anyExcep){
				TraceWriter( anyExcep);
			}
		}

		#region♠ Event Delergates
		/// <summary>
		/// Each event is raised by the matching button's click handler, which passes on that
		/// handler's own sender and arguments.
		/// </summary>
		public event EventHandler OuterrelClick;
		public event EventHandler OuterinClick;
		public event EventHandler BaobsClick;
		public event EventHandler BaseflClick;
		#endregion
		
		#region♠ Control Events
		private void button_Outerrel_Click( object sender, EventArgs e)
		{
			if( this.OuterrelClick != null)
			{
				OuterrelClick( sender, e);
			}
			// Ticking the box after raising the event can raise checkBox_Outerrel_CheckedChanged,
			// so pressing the button also turns the flag on in the data.
			this.checkBox_Outerrel.Checked = true;
		}

		private void button_Outerin_Click( object sender, EventArgs e)
		{
			if( this.OuterinClick != null)
			{
				OuterinClick( sender, e);
			}
			this.checkBox_Outerin.Checked = true;
		}

		private void button_Baobs_Click( object sender, EventArgs e)
		{
			if( this.BaobsClick != null)
			{
				BaobsClick( sender, e);
			}
			this.checkBox_Baobs.Checked = true;
		}

		private void button_Basefl_Click( object sender, EventArgs e)
		{
			if( this.BaseflClick != null)
			{
				BaseflClick( sender, e);
			}
			this.checkBox_Basefl.Checked = true;
		}

		private void checkBox_Outerrel_CheckedChanged(object sender, System.EventArgs e)
		{
			try{
				// Only OptionData carries IsOuterrel, so CurrentData is cast to it; for another
				// type the cast gives null, the write throws, and the catch traces it.
				if( river.IsSingleMode())
				{
					(river.CurrentData as OptionData).IsOuterrel = checkBox_Outerrel.Checked;
					return;
				}
					
				// Unlike the other three handlers, this one does not update HData and casts each
				// enumerated item to OptionData.
				foreach( OptionData baseData in river)
				{
					baseData.IsOuterrel = checkBox_Outerrel.Checked;
				}
			}
			catch( System.Exception anyExcep){
				TraceWriter( anyExcep);
			}
		}

		private void checkBox_Outerin_CheckedChanged(object sender, System.EventArgs e)
		{
			try{
				if( river.IsSingleMode())
				{
					river.CurrentData.IsOuterIn = checkBox_Outerin.Checked;
					return;
				}

				// HData is updated along with the enumerated items, and the Baobs and Basefl
				// handlers follow the same pattern.
				river.HData.IsOuterIn = checkBox_Outerin.Checked;
				foreach( BaseOptionData baseData in river)
				{
					baseData.IsOuterIn = checkBox_Outerin.Checked;
				}
			}
			catch( System.Exception anyExcep){
				TraceWriter( anyExcep);
			}
		}

		private void checkBox_Baobs_CheckedChanged(object sender, System.EventArgs e)
		{
			try{
				if( river.IsSingleMode())
				{
					river.CurrentData.IsBaobs = checkBox_Baobs.Checked;
					return;
				}

				river.HData.IsBaobs = checkBox_Baobs.Checked;
				foreach( BaseOptionData baseData in river)
				{
					baseData.IsBaobs = checkBox_Baobs.Checked;
				}
			}
			catch( System.Exception anyExcep){
				TraceWriter( anyExcep);
			}
		}

		private void checkBox_Basefl_CheckedChanged(object sender, System.EventArgs e)
		{
			try{
				if( river.IsSingleMode())
				{
					river.CurrentData.IsBasefl = checkBox_Basefl.Checked;
					return;
				}

				river.HData.IsBasefl = checkBox_Basefl.Checked;
				foreach( BaseOptionData baseData in river)
				{
					baseData.IsBasefl = checkBox_Basefl.Checked;
				}
			}
			catch( System.Exception anyExcep){
				TraceWriter( anyExcep);
			}
		}
		#endregion

		#region♠ Overrides
		public override DRARODOR.Data.IDataObject this[int index]
		{
			get{ return base[index]; }
			set{
				base[index] = value;
				try{
					this.river = value as River;
					base.SuspendLayout();
					if( this.river.IsSingleMode())
					{
						this.checkBox_Baobs.Checked = this.river.CurrentData.IsBaobs;
						this.checkBox_Basefl.Checked = this.river.CurrentData.IsBasefl;
						this.checkBox_Outerin.Checked = this.river.CurrentData.IsOuterIn;

						// Outerrel applies only to OptionData, so for other current data the box
						// keeps its previous state and both it and its button are disabled.
						bool active = (this.river.CurrentData is OptionData);
						if( active)
						{
							this.checkBox_Outerrel.Checked = (this.river.CurrentData as OptionData).IsOuterrel;
						}
						this.checkBox_Outerrel.Enabled = active;
						this.button_Outerrel.Enabled = active;
						return;
					}

					// Multi mode reads the flags from Data[0] only, and each assignment can raise
					// the matching CheckedChanged handler, which writes that value to every item.
					this.checkBox_Baobs.Checked = ((BaseOptionData)this.river.Data[0]).IsBaobs;
					this.checkBox_Basefl.Checked = ((BaseOptionData)this.river.Data[0]).IsBasefl;
					this.checkBox_Outerin.Checked = ((BaseOptionData)this.river.Data[0]).IsOuterIn;
					this.checkBox_Outerrel.Checked = river.Data[0].IsOuterrel;						
				}
				catch( System.Exception anyExcep){
					TraceWriter( anyExcep);
				}
				finally{
					base.ResumeLayout(true);
				}
			}
		}
		#endregion

		#region Windows Form 디자이너 생성 코드
		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private DRARODOR.Controls.Default.DefaultGroupBox groupBox2;
		private DRARODOR.Controls.Default.DefaultCheckBox checkBox_Baobs;
		private DRARODOR.Controls.Default.DefaultButton button_Baobs;
		private DRARODOR.Controls.Default.DefaultCheckBox checkBox_Basefl;
		private DRARODOR.Controls.Default.DefaultButton button_Basefl;
		private DRARODOR.Controls.Default.DefaultCheckBox checkBox_Outerin;
		private DRARODOR.Controls.Default.DefaultCheckBox checkBox_Outerrel;
		private DRARODOR.Controls.Default.DefaultButton button_Outerrel;
		private DRARODOR.Controls.Default.DefaultGroupBox groupBox1;
		private DRARODOR.Controls.Default.DefaultButton button_Outerin;

		/// <summary>
		/// 사용되는 모든 리소스를 정리합니다.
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

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox2 = new DRARODOR.Controls.Default.DefaultGroupBox();
			this.checkBox_Baobs = new DRARODOR.Controls.Default.DefaultCheckBox();
			this.button_Baobs = new DRARODOR.Controls.Default.DefaultButton();
			this.checkBox_Basefl = new DRARODOR.Controls.Default.DefaultCheckBox();
			this.button_Basefl = new DRARODOR.Controls.Default.DefaultButton();
			this.checkBox_Outerin = new DRARODOR.Controls.Default.DefaultCheckBox();
			this.checkBox_Outerrel = new DRARODOR.Controls.Default.DefaultCheckBox();
			this.button_Outerrel = new DRARODOR.Controls.Default.DefaultButton();
			this.groupBox1 = new DRARODOR.Controls.Default.DefaultGroupBox();
			this.button_Outerin = new DRARODOR.Controls.Default.DefaultButton();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkBox_Baobs);
			this.groupBox2.Controls.Add(this.button_Baobs);
			this.groupBox2.Controls.Add(this.checkBox_Basefl);
			this.groupBox2.Controls.Add(this.button_Basefl);
			this.groupBox2.ForeColor = System.Drawing.Color.Sienna;
			this.groupBox2.Location = new System.Drawing.Point(112, 7);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(96, 80);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "소유역";
			// 
			// checkBox_Baobs
			// 
			this.checkBox_Baobs.ForeColor = System.Drawing.Color.Sienna;
			this.checkBox_Baobs.Location = new System.Drawing.Point(5, 19);
			this.checkBox_Baobs.Name = "checkBox_Baobs";
			this.checkBox_Baobs.Size = new System.Drawing.Size(16, 16);
			this.checkBox_Baobs.TabIndex = 0;
			this.checkBox_Baobs.Text = "DefaultCheckBox1";
			this.checkBox_Baobs.CheckedChanged += new System.EventHandler(this.checkBox_Baobs_CheckedChanged);
			// 
			// button_Baobs
			// 
			this.button_Baobs.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Baobs.Location = new System.Drawing.Point(24, 16);
			this.button_Baobs.Name = "button_Baobs";
			this.button_Baobs.Size = new System.Drawing.Size(64, 23);
			this.button_Baobs.TabIndex = 1;
			this.button_Baobs.Text = "강우량";
			this.button_Baobs.Click += new System.EventHandler(this.button_Baobs_Click);
			// 
			// checkBox_Basefl
			// 
			this.checkBox_Basefl.ForeColor = System.Drawing.Color.Sienna;
			this.checkBox_Basefl.Location = new System.Drawing.Point(5, 52);
			this.checkBox_Basefl.Name = "checkBox_Basefl";
			this.checkBox_Basefl.Size = new System.Drawing.Size(16, 16);
			this.checkBox_Basefl.TabIndex = 0;
			this.checkBox_Basefl.Text = "DefaultCheckBox1";
			this.checkBox_Basefl.CheckedChanged += new System.EventHandler(this.checkBox_Basefl_CheckedChanged);
			// 
			// button_Basefl
			// 
			this.button_Basefl.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Basefl.Location = new System.Drawing.Point(24, 48);
			this.button_Basefl.Name = "button_Basefl";
			this.button_Basefl.Size = new System.Drawing.Size(64, 23);
			this.button_Basefl.TabIndex = 1;
			this.button_Basefl.Text = "유량";
			this.button_Basefl.Click += new System.EventHandler(this.button_Basefl_Click);
			// 
			// checkBox_Outerin
			// 
			this.checkBox_Outerin.ForeColor = System.Drawing.Color.Sienna;
			this.checkBox_Outerin.Location = new System.Drawing.Point(7, 52);
			this.checkBox_Outerin.Name = "checkBox_Outerin";
			this.checkBox_Outerin.Size = new System.Drawing.Size(16, 16);
			this.checkBox_Outerin.TabIndex = 0;
			this.checkBox_Outerin.Text = "checkBox_Outerin";
			this.checkBox_Outerin.CheckedChanged += new System.EventHandler(this.checkBox_Outerin_CheckedChanged);
			// 
			// checkBox_Outerrel
			// 
			this.checkBox_Outerrel.ForeColor = System.Drawing.Color.Sienna;
			this.checkBox_Outerrel.Location = new System.Drawing.Point(7, 20);
			this.checkBox_Outerrel.Name = "checkBox_Outerrel";
			this.checkBox_Outerrel.Size = new System.Drawing.Size(16, 16);
			this.checkBox_Outerrel.TabIndex = 0;
			this.checkBox_Outerrel.Text = "checkBox_Outerrel";
			this.checkBox_Outerrel.CheckedChanged += new System.EventHandler(this.checkBox_Outerrel_CheckedChanged);
			// 
			// button_Outerrel
			// 
			this.button_Outerrel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Outerrel.Location = new System.Drawing.Point(24, 16);
			this.button_Outerrel.Name = "button_Outerrel";
			this.button_Outerrel.Size = new System.Drawing.Size(64, 23);
			this.button_Outerrel.TabIndex = 1;
			this.button_Outerrel.Text = "방류량";
			this.button_Outerrel.Click += new System.EventHandler(this.button_Outerrel_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button_Outerrel);
			this.groupBox1.Controls.Add(this.checkBox_Outerrel);
			this.groupBox1.Controls.Add(this.checkBox_Outerin);
			this.groupBox1.Controls.Add(this.button_Outerin);
			this.groupBox1.ForeColor = System.Drawing.Color.Sienna;
			this.groupBox1.Location = new System.Drawing.Point(8, 7);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(96, 80);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "하도";
			// 
			// button_Outerin
			// 
			this.button_Outerin.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_Outerin.Location = new System.Drawing.Point(24, 48);
			this.button_Outerin.Name = "button_Outerin";
			this.button_Outerin.Size = new System.Drawing.Size(64, 23);
			this.button_Outerin.TabIndex = 1;
			this.button_Outerin.Text = "유입량";
			this.button_Outerin.Click += new System.EventHandler(this.button_Outerin_Click);
			// 
			// SpecialInputForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(216, 94);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "SpecialInputForm";
			this.Text = "특수입력을 설정 합니다.";
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
