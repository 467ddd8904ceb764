/*
 * Combines a date-only picker with hour and minute drop-down lists so a user can choose a date and
 * a time whose minutes are multiples of an interval. The picker's Value is the one store of date
 * and time: the combo handlers rebuild it from their selected indices, and the SimpleDateTime
 * setter writes all three with the combo handlers detached. ValueChanged fires on each edit.
 * ControlChanged fires once from a timer after picker edits pause, and combo edits cancel that
 * pending timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ComponentModel;

using DRARODOR.Data;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;

namespace COSFIM.Controls
{
	/// <summary>
	/// Control for selecting time in human readable form
	/// </summary>
	[DefaultEvent("ValueChanged")]
	public class TimePicker : BaseControl
	{
		/// <summary>
		/// Minutes in a day (24 × 60); an interval of this size disables the hour and minute lists.
		/// </summary>
		private const int Day = 1440;
		
		#region Event handlers

		private EventHandler valueChangedHandler;

		/// <summary>
		/// 값이 변경될 때 발생 합니다.
		/// </summary>
		[Description("컨트롤의 값이 변경될 때 발생 합니다.")]
		public event EventHandler ValueChanged
		{
			add
			{
				lock (this)
				{
					this.valueChangedHandler += value;
				}
			}
			remove
			{
				lock (this)
				{
					this.valueChangedHandler -= value;
				}
			}
		}
		
		private EventHandler controlChangedHandler;

		/// <summary>
		/// 값이 변경될 때 발생 합니다.
		/// </summary>
		[Description("컨트롤의 값이 사용자의 컨트롤로 변경될 때 발생 합니다.")]
		public event EventHandler ControlChanged
		{
			add
			{
				lock (this)
				{
					this.controlChangedHandler += value;
				}
			}
			remove
			{
				lock (this)
				{
					this.controlChangedHandler -= value;
				}
			}
		}
		#endregion
		
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ComboBox comboBox_Minute;
		private DRARODOR.Controls.Default.DefaultLabel label_Title;
		private DRARODOR.Controls.Default.DefaultDateTimePicker dateTimePicker;
		private System.Windows.Forms.ComboBox comboBox_Hour;
		private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
		private int timeInterval;
		/// <summary>
		/// Restarted on each picker edit; its Tick raises ControlChanged once and stops, so the
		/// event trails a burst of edits.
		/// </summary>
		private Timer timer;

		[DllImport("User32.dll")]
		static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags);

		public TimePicker()
		{
			try
			{
				InitializeComponent();
				
				ForeColor = System.Drawing.Color.Sienna;

				// Index i holds hour i, so the hour list's SelectedIndex is the hour itself.
				for (int i = 0; i < 24; i++)
				{
					this.comboBox_Hour.Items.Add(i.ToString("00"));
				}
				// Overrides the designer's interval, so ControlChanged comes 900 ms after the last
				// picker edit.
				this.timer.Interval = 900;

				// Resizes the native picker window to height 20 while keeping its position and
				// width.
				SetWindowPos(this.dateTimePicker.Handle, 0, this.dateTimePicker.Left, this.dateTimePicker.Top, this.dateTimePicker.Width, 20, 0x0010);   //Curiously Necessary			
			}
			catch(Exception e)
			{
				Trace.WriteLine(e.Message + Environment.NewLine, "TimePicker Control - Constructor");
			}
		}

		protected virtual void OnValueChange(EventArgs e)
		{
			if (this.valueChangedHandler != null)
			{
				this.valueChangedHandler(this, e);
			}
		}
		
		protected virtual void OnControlChange(EventArgs e)
		{
			if (this.controlChangedHandler != null)
			{
				this.controlChangedHandler(this, e);
			}
		}

		protected override void Dispose( bool disposing)
		{
			if (disposing)
			{
				// The container owns the timer, so disposing it also disposes the timer.
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void timer_Tick(object sender, System.EventArgs e)
		{
			try
			{
				OnControlChange(e);

			}
			catch
			{
			}
			finally
			{
				// Stopping in finally makes each start yield a single ControlChanged, even when a
				// subscriber throws; subscriber exceptions are swallowed above.
				timer.Stop();			
			}
		}

		private void dateTimePicker_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				OnValueChange(e);
				// Stop then Start resets the countdown, so rapid edits delay ControlChanged until
				// they pause.
				timer.Stop();
				timer.Start();
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.Message + Environment.NewLine, "TimePicker Control - dateTimePicker_TextChanged");
			}
		}

		private void comboBox_Hour_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.comboBox_Hour.SelectedIndex == -1) {
					return;
				}
				
				// Keeps the date and minute, replaces the hour and drops seconds to 0; if this
				// changes the value, the picker's own handler runs first and starts the timer.
				this.dateTimePicker.Value = new DateTime(this.dateTimePicker.Value.Year, this.dateTimePicker.Value.Month, this.dateTimePicker.Value.Day, this.comboBox_Hour.SelectedIndex, this.dateTimePicker.Value.Minute, 0);
				OnValueChange(e);
				// Cancels the timer the picker's handler may have just started, so hour edits
				// raise no ControlChanged.
				timer.Stop();
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.Message + Environment.NewLine, "TimePicker Control - comboBox_Hour_SelectedIndexChanged");
			}
		}

		private void comboBox_Minute_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(this.comboBox_Minute.SelectedIndex == -1)
				{
					return;
				}
				
				// The minute is the index times the interval: with interval 15, index 2 gives
				// minute 30.
				this.dateTimePicker.Value = new DateTime(this.dateTimePicker.Value.Year, this.dateTimePicker.Value.Month, this.dateTimePicker.Value.Day, this.dateTimePicker.Value.Hour, this.comboBox_Minute.SelectedIndex * this.timeInterval, 0);
				OnValueChange(e);
				timer.Stop();
			}
			catch(Exception ex)
			{
				Trace.WriteLine(ex.Message + Environment.NewLine, "TimePicker Control - comboBox_Minute_SelectedIndexChanged");
			}	
		}
		
		/// <summary>
		/// 컨트롤에 표시할 타이틀을 가져오거나 설정합니다.
		/// </summary>
		[Description("컨트롤에 표시할 타이틀을 가져오거나 설정합니다.")]
		public string Title
		{
			get
			{
				return this.label_Title.Text;
			}
			set
			{
				this.label_Title.Text = value;
			}
		}
		
		/// <summary>
		/// 컨트롤 내부 날짜, 시간 데이터를 가져오거나 설정합니다.
		/// </summary>
		[Description("컨트롤 내부 날짜, 시간 데이터를 가져오거나 설정합니다.")]
		public SimpleDateTime SimpleDateTime
		{
			get
			{
				return new SimpleDateTime(this.dateTimePicker.Value);
			}
			set
			{
				if(value == null)
				{
					return;
				}

				try
				{
					// Detached so that setting indices below does not write back into the picker;
					// the finally block reattaches both handlers.
					this.comboBox_Hour.SelectedIndexChanged -= new EventHandler(comboBox_Hour_SelectedIndexChanged);
					this.SuspendLayout();
					
					this.comboBox_Hour.SelectedIndex = value.Date.Hour;
					
					int minuteSelectedIndex = 0;
					if(this.timeInterval != 0) {
						// Floors to the interval step: minute 47 with interval 15 gives index 3,
						// shown as 45.
						minuteSelectedIndex = value.Date.Minute / this.timeInterval;
					}
					
					if(minuteSelectedIndex < 1) {
						minuteSelectedIndex = 0;
					}
					
					this.comboBox_Minute.SelectedIndexChanged -= new EventHandler(comboBox_Minute_SelectedIndexChanged);
					// An interval above 60, such as a whole day, leaves the list empty, so nothing
					// is selected.
					if(this.comboBox_Minute.Items.Count > 0) {
						this.comboBox_Minute.SelectedIndex = minuteSelectedIndex;
					}
			   
					// The picker is assigned last, and its handler fires when the value differs,
					// raising ValueChanged and starting the ControlChanged timer.
					this.dateTimePicker.Value = value.Date;

				}
				catch(Exception ex)
				{
					Trace.WriteLine(ex.Message + Environment.NewLine, "TimePicker Control - SimpleDateTime");
				}
				finally
				{
					this.comboBox_Hour.SelectedIndexChanged += new EventHandler(comboBox_Hour_SelectedIndexChanged);
					this.comboBox_Minute.SelectedIndexChanged += new EventHandler(comboBox_Minute_SelectedIndexChanged);
					this.ResumeLayout(true);
				}
			}
		}

		/// <summary>
		/// 모형의 분석 단위를 가져오거나 설정합니다.
		/// </summary>
		[Description("모형의 분석 단위를 가져오거나 설정합니다.")]
		public int TimeInteval
		{
			get
			{
				return this.timeInterval;
			}
			set
			{
				try
				{
					// Zero is ignored; it would divide by zero when the minute list is built.
					if(value == 0)	
					{
						return;
					}
					
					this.SuspendLayout();
					if(value == Day)
					{
						this.comboBox_Hour.Enabled = false;
						this.comboBox_Minute.Enabled = false;
					}
					else
					{
						this.comboBox_Hour.Enabled = true;
						this.comboBox_Minute.Enabled = true;
					}
					
					this.timeInterval = value;
					this.comboBox_Minute.Items.Clear();
				
					// One entry per step within an hour: 15 gives 4 entries, 00, 15, 30 and 45.
					int count = 60 / value;
					for(int i = 0; i < count; i++)
					{
						if(i != 0)
						{
							this.comboBox_Minute.Items.Add((i * value).ToString());
						}
						else
						{
							this.comboBox_Minute.Items.Add("00");
						}
					}
					
					if(this.comboBox_Minute.Items.Count > 0)
					{
						// Selecting index 0 after the clear fires the minute handler, which resets
						// the picker's minute to 0.
						this.comboBox_Minute.SelectedIndex = 0;
					}
				}
				catch(Exception e)
				{
					Trace.WriteLine(e.Message + Environment.NewLine, "TimePicker Control - TimeInteval");
				}
				finally
				{
					this.ResumeLayout(true);
				}
			}
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.comboBox_Minute = new System.Windows.Forms.ComboBox();
			this.label_Title = new DRARODOR.Controls.Default.DefaultLabel();
			this.dateTimePicker = new DRARODOR.Controls.Default.DefaultDateTimePicker();
			this.comboBox_Hour = new System.Windows.Forms.ComboBox();
			this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// comboBox_Minute
			// 
			this.comboBox_Minute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Minute.Location = new System.Drawing.Point(175, 2);
			this.comboBox_Minute.Name = "comboBox_Minute";
			this.comboBox_Minute.Size = new System.Drawing.Size(40, 20);
			this.comboBox_Minute.TabIndex = 6;
			this.comboBox_Minute.SelectedIndexChanged += new System.EventHandler(this.comboBox_Minute_SelectedIndexChanged);
			// 
			// label_Title
			// 
			this.label_Title.AutoSize = true;
			this.label_Title.ForeColor = System.Drawing.Color.Sienna;
			this.label_Title.Location = new System.Drawing.Point(2, 5);
			this.label_Title.Name = "label_Title";
			this.label_Title.Size = new System.Drawing.Size(24, 12);
			this.label_Title.TabIndex = 5;
			this.label_Title.Text = "title";
			// 
			// dateTimePicker
			// 
			this.dateTimePicker.CustomFormat = "yyyy-MM-dd";
			this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker.Location = new System.Drawing.Point(39, 2);
			this.dateTimePicker.Name = "dateTimePicker";
			this.dateTimePicker.Size = new System.Drawing.Size(88, 21);
			this.dateTimePicker.TabIndex = 3;
			this.dateTimePicker.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
			// 
			// comboBox_Hour
			// 
			this.comboBox_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Hour.Location = new System.Drawing.Point(128, 2);
			this.comboBox_Hour.Name = "comboBox_Hour";
			this.comboBox_Hour.Size = new System.Drawing.Size(40, 20);
			this.comboBox_Hour.TabIndex = 7;
			this.comboBox_Hour.SelectedIndexChanged += new System.EventHandler(this.comboBox_Hour_SelectedIndexChanged);
			// 
			// DefaultLabel1
			// 
			this.DefaultLabel1.AutoSize = true;
			this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
			this.DefaultLabel1.Location = new System.Drawing.Point(167, 6);
			this.DefaultLabel1.Name = "DefaultLabel1";
			this.DefaultLabel1.Size = new System.Drawing.Size(9, 12);
			this.DefaultLabel1.TabIndex = 4;
			this.DefaultLabel1.Text = ":";
			// 
			// timer
			// 
			this.timer.Interval = 700;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// TimePicker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.comboBox_Minute);
			this.Controls.Add(this.label_Title);
			this.Controls.Add(this.dateTimePicker);
			this.Controls.Add(this.comboBox_Hour);
			this.Controls.Add(this.DefaultLabel1);
			this.Name = "TimePicker";
			this.Size = new System.Drawing.Size(216, 24);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
