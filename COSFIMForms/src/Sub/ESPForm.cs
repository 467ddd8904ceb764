/*
 * Builds one tab per data set, each holding a docked ESP control bound to that data. Assigning the
 * indexer rebuilds all the tabs. In single mode there is one tab for the river's current data.
 * Otherwise there is one tab per dam in river.Data, followed by a final "하류" tab bound to HData.
 */
using System.Windows.Forms;
using COSFIM.Controls;
using COSFIM.Data;
using ESP = COSFIM.Controls.ESP;

namespace COSFIM.Forms.Sub
{
	/// <summary>
	///		ESPForm에 대한 요약 설명입니다.
	/// </summary>
	internal class ESPForm : DRARODOR.Forms.BaseForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl;

		/// <summary>
		/// The designer container is disposed only when disposing is true; the base form then
		/// releases everything else.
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tabControl = new System.Windows.Forms.TabControl();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(383, 241);
			this.tabControl.TabIndex = 0;
			// 
			// ESPForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(383, 241);
			this.Controls.Add(this.tabControl);
			this.Name = "ESPForm";
			this.Text = "ESP 강우 입력";
			this.ResumeLayout(false);

		}
		#endregion

		private River	river;
		public ESPForm()
		{
			//
			// Windows Form 지원에 필요합니다.
			//
			InitializeComponent();
		}

		/// <summary>
		/// The getter adds nothing over the base form; the setter stores the value and then builds
		/// the tabs from it as a River.
		/// </summary>
		public override DRARODOR.Data.IDataObject this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				base[index]	= value;
				river		= value as River;
				
				// Clearing the pages first keeps tabs from earlier assignments from stacking up;
				// layout stays suspended until every page is added.
				SuspendLayout();
				this.tabControl.TabPages.Clear();

				if(river.IsSingleMode())
				{
					this.tabControl.TabPages.Add(new TabPage());
					this.tabControl.TabPages[0].Text		= river.CurrentData.Name;
					ESP esp			= new ESP();
					esp.Dock		= System.Windows.Forms.DockStyle.Fill;
					esp[0]			= river.CurrentData;
					this.tabControl.TabPages[0].Controls.Add(esp);
				}
				else
				{
					ESP			esp;

					// With DamCount 2 this gives three tabs: two dam tabs named from each item's
					// Name, then the downstream tab. The index Count-1 always points at the page
					// just added.
					for(int i=0; i < river.DamCount; i++)
					{
						this.tabControl.TabPages.Add(new TabPage());
						// Each river.Data item is cast both to BaseOptionData for its name and to
						// IDataObject for the control, so every item must be both.
						this.tabControl.TabPages[this.tabControl.TabPages.Count-1].Text		= ((BaseOptionData)river.Data[i]).Name;
						esp			= new ESP();
						esp.Dock	= System.Windows.Forms.DockStyle.Fill;
						esp[0]		= (DRARODOR.Data.IDataObject)river.Data[i];
						this.tabControl.TabPages[this.tabControl.TabPages.Count-1].Controls.Add(esp);
					}                    

					this.tabControl.TabPages.Add(new TabPage());
					this.tabControl.TabPages[this.tabControl.TabPages.Count-1].Text		= "하류";
					esp			= new ESP();
					esp.Dock	= System.Windows.Forms.DockStyle.Fill;
					esp[0]		= river.HData;
					this.tabControl.TabPages[this.tabControl.TabPages.Count-1].Controls.Add(esp);
				}
				ResumeLayout(false);
			}
		}
	}
}
