/*
 * Hosts discharge-pattern editors in tabs for the river assigned to indexer slot 0. In single mode
 * it shows one pattern tab when the current data is option data, or otherwise a storage-dam tab if
 * the river has a power dam. Otherwise it builds one pattern tab per connected dam, followed by
 * the storage-dam tab last. A companion slide form, created in the constructor, receives the same
 * river and is raised above this form while it is active. Its checkbox drives the draw mode of the
 * river's parent data. The power-dam control's two events are re-raised through this form's own
 * events.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;

using DRARODOR.Data;
using DRARODOR.Forms;
using static DRARODOR.Win32;

using COSFIM.Controls.DischargePattern;
using COSFIM.Data;

#endregion

namespace COSFIM.Forms.Sub
{
	/// <summary>
	/// DischargePatternForm에 대한 요약 설명입니다.
	/// </summary>
	internal class DischargePatternForm : BaseForm
	{
		#region PowerDam의 방류패턴 설정 버튼 클릭 이벤트
	
		public event System.EventHandler DischargePatternClick;
		/// <summary>
		/// Passes the power-dam control's discharge-pattern click on to subscribers of this form,
		/// keeping the original sender.
		/// </summary>
		private void PowerDam_DischargePatternClick(object sender, System.EventArgs e)
		{
			if (this.DischargePatternClick != null)
			{
				this.DischargePatternClick(sender, e);
			}
		}
	
		#endregion
	
		#region PowerDam의 AHP파일 생성(RUL파일 생성) CheckBox CheckChange 이벤트
	
		public event System.EventHandler AHPRULCheck;
		/// <summary>
		/// Passes the power-dam control's checkbox change on to subscribers of this form.
		/// </summary>
		private void PowerDam_AHPRULCheck(object sender, System.EventArgs e)
		{
			if (this.AHPRULCheck != null)
			{
				this.AHPRULCheck(sender, e);
			}
		}
	
		#endregion
	
		#region 폼의 활성화/비활성화 이벤트
	
		#region OnActivated(void)
	
		protected override void OnActivated(System.EventArgs e)
		{
			base.OnActivated(e);
	
			// The isActived flag lets the slide form be raised only once per activation.
			// SWP_NOACTIVATE brings it to the top without taking focus from this form.
			if (this.isActived == false &&
				this.controlSlideForm != null &&
				this.controlSlideForm.Created == true)
			{
				DRARODOR.Win32.SetWindowPos(this.controlSlideForm.Handle, (int)HWND.TOP, this.controlSlideForm.Left, this.controlSlideForm.Top, this.controlSlideForm.Width, this.controlSlideForm.Height, (int)WindowPos.SWP_NOACTIVATE);
				this.isActived = true;
			}
		}
	
		#endregion
	
		#region OnDeactivate(void)
	
		protected override void OnDeactivate(System.EventArgs e)
		{
			base.OnDeactivate (e);
	
			// Resetting the flag lets the next activation raise the slide form again.
			this.isActived = false;
	
			if (this.controlSlideForm != null &&
				this.controlSlideForm.Created == true)
			{
				// Drops the slide form out of the topmost band while this form is inactive.
				DRARODOR.Win32.SetWindowPos(this.controlSlideForm.Handle, (int)HWND.NOTOPMOST, this.controlSlideForm.Left, this.controlSlideForm.Top, this.controlSlideForm.Width, this.controlSlideForm.Height, (int)WindowPos.SWP_NOACTIVATE);
			}
		}
	
		#endregion
	
		#endregion
	
		#region SetLastTabPage(void)
		public void SetLastTabPage()
		{
			// Selects the last tab, which in multi mode is the storage-dam tab when one exists.
			// With no tabs this is -1.
			this.tabControl.SelectedIndex = this.tabControl.TabPages.Count -1;
		}
		#endregion

		#region PowerDamControl(프로퍼티)

		public COSFIM.Controls.PowerDam PowDamControl
		{
			get
			{	
				// Null until slot 0 builds a storage-dam tab. It is reset on every indexer
				// assignment.
				return this.powDam;
			}
		}

		#endregion
	
		#region DischargeSlideFrom 폼 / 멤버 선언

		private DischargeSlideForm controlSlideForm = null;

		#endregion
	
		#region 슬라이드 폼 항목 체크 박스 체인지 이벤트

		private void controlSlideForm_CheckChanged(object sender, AllDrawEventArgs e)
		{
			// Assumes slot 0 has set the river; the slide form's checkbox state becomes the draw
			// mode of the river's parent data.
			this.river.Parent.NData.DrawMode = e.AllDraw;
		}

		#endregion

		#region 멤버 변수

		private COSFIM.Data.River river;
		private COSFIM.Controls.PowerDam powDam;
		private System.Windows.Forms.TabControl tabControl;
		private System.ComponentModel.IContainer components;
		private bool isActived = false;				// 폼이 활성화 된 것인가를 나타낸다.

		#endregion
	
		#region Constructors (1)

		public DischargePatternForm ()
		{
			try 
			{
				InitializeComponent ();

				this.Icon = COSFIM.Forms.Properties.Resources.discharge;
	
				// The slide form receives this form and is shown at once, sliding from the top.
				this.controlSlideForm = new DischargeSlideForm (this);
				this.controlSlideForm.CheckChanged += new System.EventHandler<AllDrawEventArgs>(controlSlideForm_CheckChanged);
				this.controlSlideForm.SlideDirection = DRARODOR.Forms.SlideForm.SLIDE_DIRECTION.TOP;
				this.controlSlideForm.Show ();
			}
			catch (Exception e)
			{
                TraceWriter(e);
			}
		}

		#endregion

		#region Protected Methods (2)
	
		#region this (indexer)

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
					// Layout stays suspended while tabs are rebuilt, and the finally block resumes
					// it even when an exception is traced.
					this.SuspendLayout();
	
					base[index] = value;
	
					// Cleared before the switch, so assigning any index drops the previous
					// power-dam reference. Only index 0 rebuilds the tabs.
					this.powDam = null;
	
					switch (index)
					{
						case 0:
						{
							// The slide form gets the same river, and the existing pages are
							// cleared so each assignment rebuilds the tabs from scratch.
							this.river = value as COSFIM.Data.River;
							this.controlSlideForm[0] = river;
							this.tabControl.TabPages.Clear();

							// Single mode yields at most one tab: a pattern editor for option
							// data, or else a storage-dam tab only when a power dam exists.
							if(river.IsSingleMode())
							{
								if(river.CurrentData is OptionData)
								{
									this.tabControl.TabPages.Add(new TabPage());

									this.tabControl.TabPages[0].Text = river.CurrentData.Name;

									COSFIM.Controls.DischargePattern.DischargePattern control =
										new COSFIM.Controls.DischargePattern.DischargePattern();
									control[0] = river.CurrentData;

									control.MouseDown += new System.Windows.Forms.MouseEventHandler(this.con_MouseDown);

									this.tabControl.TabPages[0].Controls.Add(control);
								}
								else
								{
									if(river.HData.PowerDam != null)
									{
										this.tabControl.TabPages.Add(new TabPage());

										this.tabControl.TabPages[0].Text = "저류댐 설정";

										this.powDam = new COSFIM.Controls.PowerDam();
										this.powDam.Dock = DockStyle.Fill;
										this.powDam[0] = river;

										this.powDam.MouseDown += new System.Windows.Forms.MouseEventHandler(this.con_MouseDown);
										// 방류패턴 설정 버튼 클릭 이벤트 추가
										this.powDam.DischargePatternClick += new EventHandler(this.PowerDam_DischargePatternClick);
										// CheckBox CheckChange 이벤트 추가
										this.powDam.AHPRULCheck += new EventHandler(this.PowerDam_AHPRULCheck);

										this.tabControl.TabPages[0].Controls.Add(powDam);
									}
								}
							}
							else
							{
								// Multi mode adds one pattern tab per connected dam. Any
								// storage-dam tab is then appended last, which is the tab
								// SetLastTabPage selects.
								foreach(OptionData optionData in river.GetConnectionDamArray())
								{
									this.tabControl.TabPages.Add(new TabPage());
									this.tabControl.TabPages[this.tabControl.TabPages.Count -1].Text = optionData.Name;
						
									COSFIM.Controls.DischargePattern.DischargePattern control =
										new COSFIM.Controls.DischargePattern.DischargePattern();
									control[0] = optionData;

									control.MouseDown += new System.Windows.Forms.MouseEventHandler(this.con_MouseDown);

									this.tabControl.TabPages[this.tabControl.TabPages.Count -1].Controls.Add(control);
								}

								if ( river.HData.PowerDam != null )
								{
									this.tabControl.TabPages.Add(new TabPage());
									this.tabControl.TabPages[this.tabControl.TabPages.Count -1].Text = "저류댐 설정";
						
									this.powDam = new COSFIM.Controls.PowerDam();
									this.powDam.Dock = DockStyle.Fill;
									this.powDam[0] = river;

									this.powDam.MouseDown += new System.Windows.Forms.MouseEventHandler(this.con_MouseDown);
									// 방류패턴 설정 버튼 클릭 이벤트 추가
									this.powDam.DischargePatternClick += new EventHandler(this.PowerDam_DischargePatternClick);
									// CheckBox CheckChange 이벤트 추가
									this.powDam.AHPRULCheck += new EventHandler(this.PowerDam_AHPRULCheck);

									this.tabControl.TabPages[this.tabControl.TabPages.Count -1].Controls.Add(this.powDam);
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
				finally
				{
					this.ResumeLayout();
				}
			}
		}

		#endregion

		#region Dispose (1)
	
		/// <summary>
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
	
			if(disposing && components != null)
			{

				components.Dispose();
			}

			// The slide form created in the constructor is disposed on every call, whatever the
			// value of disposing.
			this.controlSlideForm.Dispose ();

			base.Dispose( disposing );
		}
		#endregion
	
		#endregion
	
		#region Windows Form 디자이너에서 생성한 코드 (1)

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
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(598, 320);
			this.tabControl.TabIndex = 3;
			// 
			// DischargePatternForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(598, 320);
			this.Controls.Add(this.tabControl);
			this.Name = "DischargePatternForm";
			this.Text = "방류 패턴 설정";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
