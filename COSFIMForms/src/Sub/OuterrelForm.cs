/*
 * Shows one tab per item of a river's option data, and each tab holds an Outerrel control bound to
 * that item. Assigning the indexer rebuilds the tabs. In single mode only the current item gets a
 * tab, and only when it is an OptionData. Otherwise each entry from GetConnectionDamArray gets its
 * own tab, named after it. Layout is suspended during the rebuild and resumed in a finally block,
 * so a failure is passed to TraceWriter without leaving layout suspended.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using COSFIM.Controls;

namespace COSFIM.Forms.Sub {
	/// <summary>
	/// OuterrelForm에 대한 요약 설명입니다.
	/// </summary>
	internal class OuterrelForm : DRARODOR.Forms.BaseForm
	{
		private System.Windows.Forms.TabControl tabControl;
		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OuterrelForm()
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
		}

		#region♠ Overrides
		public override DRARODOR.Data.IDataObject this[int index]
		{
			get{ return base[index]; }
			set{
				base[index] = value;
				try{
					base.SuspendLayout();
					
					// Old pages are cleared first so that pages from a previously assigned river
					// are not kept.
					this.tabControl.TabPages.Clear();

					// A value that is not a River leaves river null, so the next line throws and
					// the catch traces it with the tab control left empty.
					COSFIM.Data.River river = value as COSFIM.Data.River; 
					if( river.IsSingleMode())
					{
						if( (river.CurrentData as COSFIM.Data.OptionData) != null)
						{	
							this.tabControl.TabPages.Add( new System.Windows.Forms.TabPage());
							this.tabControl.TabPages[0].Text = river.CurrentData.Name;
							Outerrel outerrel = new Outerrel();
							outerrel.Dock = System.Windows.Forms.DockStyle.Fill;
							outerrel[0] = river.CurrentData as COSFIM.Data.OptionData;
							this.tabControl.TabPages[0].Controls.Add( outerrel);
						}
						return;
					}

					foreach(COSFIM.Data.OptionData baseData in river.GetConnectionDamArray())
					{								
						this.tabControl.TabPages.Add( new System.Windows.Forms.TabPage());
						// The page just added is the last one, so Count - 1 addresses it; with
						// three dams the third page is index 2.
						this.tabControl.TabPages[ this.tabControl.TabPages.Count - 1 ].Text = baseData.Name;							
						Outerrel outerrel = new Outerrel();
						outerrel.Dock = System.Windows.Forms.DockStyle.Fill;
						outerrel[0] = baseData;
						this.tabControl.TabPages[ this.tabControl.TabPages.Count - 1 ].Controls.Add( outerrel);
					}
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
			this.tabControl = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.HotTrack = true;
			this.tabControl.ItemSize = new System.Drawing.Size(0, 17);
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(285, 193);
			this.tabControl.TabIndex = 3;
			// 
			// OuterrelForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(285, 193);
			this.Controls.Add(this.tabControl);
			this.Name = "OuterrelForm";
			this.Text = "하도별 방류량 입력";
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
