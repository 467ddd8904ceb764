/*
 * Edits a bounded double parameter through a numeric box with two decimals. A progress bar mirrors
 * the box and shows the value's percentage of the min-to-max range, and clicking the bar sets the
 * box in proportion to the click position. Box changes update the bar and raise ValueChanged with
 * the previous and new values, but only when the new value differs from the cached one. The Value
 * setter updates that cache first, so programmatic sets update the bar without raising the event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DRARODOR.Controls.Default;

namespace DRARODOR.Controls
{
	/// <summary>
	/// 파라미터 입력 컨트롤
	/// </summary>
	[DefaultEvent("ValueChanged")]
	[TypeConverter(typeof(ParameterControlConvertor))]
	public class ParameterControl : BaseControl
	{
		#region Event handlers
		private ParameterControlEventHandler valueChangedHandler;

		[Description("컨트롤의 값이 변경될 때 발생합니다.")]
		public event ParameterControlEventHandler ValueChanged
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
		#endregion
		
		
		private System.Windows.Forms.Label label_Title;
		private System.Windows.Forms.NumericUpDown textBox;
		private DRARODOR.Controls.Default.DefaultProgressBar progressBar;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Holds the last value reported through ValueChanged or set through Value; new values are
		/// compared against it to suppress repeat events.
		/// </summary>
		private double value = 1;
		
		public ParameterControl()
		{
			InitializeComponent();
			ForeColor = System.Drawing.Color.Sienna;
			Anchor = AnchorStyles.Left | AnchorStyles.Right;
			
			// The bar's 0..100 range matches the percentage computed from the box.
			this.progressBar.Minimum = 0;
			this.progressBar.Maximum = 100;
			this.progressBar.Text = "";
			this.progressBar.Value = 0;
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label_Title = new System.Windows.Forms.Label();
			this.textBox = new System.Windows.Forms.NumericUpDown();
			this.progressBar = new DRARODOR.Controls.Default.DefaultProgressBar();
			((System.ComponentModel.ISupportInitialize)(this.textBox)).BeginInit();
			this.SuspendLayout();
			// 
			// label_Title
			// 
			this.label_Title.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label_Title.AutoSize = true;
			this.label_Title.Location = new System.Drawing.Point(2, 7);
			this.label_Title.Name = "label_Title";
			this.label_Title.Size = new System.Drawing.Size(0, 12);
			this.label_Title.TabIndex = 10;
			this.label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox
			// 
			this.textBox.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.textBox.DecimalPlaces = 2;
			this.textBox.Increment = new decimal(new int[] {
															   1,
															   0,
															   0,
															   131072});
			this.textBox.Location = new System.Drawing.Point(160, 2);
			this.textBox.Maximum = new decimal(new int[] {
															 10,
															 0,
															 0,
															 0});
			this.textBox.Name = "textBox";
			this.textBox.Size = new System.Drawing.Size(48, 21);
			this.textBox.TabIndex = 13;
			this.textBox.ValueChanged += new System.EventHandler(this.textBox_ValueChanged);
			this.textBox.Leave += new System.EventHandler(this.textBox_Leave);
			// 
			// progressBar
			// 
			this.progressBar.BarOffset = 1;
			this.progressBar.Caption = "Progress";
			this.progressBar.CaptionColor = System.Drawing.Color.Black;
			this.progressBar.CaptionMode = DRARODOR.Controls.Default.ProgressCaptionMode.None;
			this.progressBar.CaptionShadowColor = System.Drawing.Color.White;
			this.progressBar.ChangeByMouse = false;
			this.progressBar.DashSpace = 2;
			this.progressBar.DashWidth = 5;
			this.progressBar.Edge = DRARODOR.Controls.Default.ProgressBarEdge.Rounded;
			this.progressBar.EdgeColor = System.Drawing.Color.Gray;
			this.progressBar.EdgeLightColor = System.Drawing.Color.LightGray;
			this.progressBar.EdgeWidth = 1;
			this.progressBar.FloodPercentage = ((System.Single)(0.2F));
			this.progressBar.FloodStyle = DRARODOR.Controls.Default.ProgressFloodStyle.Standard;
			this.progressBar.Invert = false;
			this.progressBar.Location = new System.Drawing.Point(32, 4);
			this.progressBar.MainColor = System.Drawing.Color.FromArgb(((System.Byte)(29)), ((System.Byte)(208)), ((System.Byte)(33)));
			this.progressBar.Maximum = 100;
			this.progressBar.Minimum = 0;
			this.progressBar.Name = "progressBar";
			this.progressBar.Orientation = DRARODOR.Controls.Default.ProgressBarDirection.Horizontal;
			this.progressBar.ProgressBackColor = System.Drawing.Color.White;
			this.progressBar.ProgressBarStyle = DRARODOR.Controls.Default.ProgressStyle.Dashed;
			this.progressBar.SecondColor = System.Drawing.Color.White;
			this.progressBar.Shadow = true;
			this.progressBar.ShadowOffset = 1;
			this.progressBar.Size = new System.Drawing.Size(112, 16);
			this.progressBar.Step = 1;
			this.progressBar.TabIndex = 14;
			this.progressBar.TextAntialias = true;
			this.progressBar.Value = 0;
			this.progressBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.progressBar_MouseDown);
			// 
			// ParameterControl
			// 
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.label_Title);
			this.Name = "ParameterControl";
			this.Size = new System.Drawing.Size(208, 24);
			((System.ComponentModel.ISupportInitialize)(this.textBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Events
		private void progressBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			float min = System.Convert.ToSingle(this.textBox.Minimum);
			float max = System.Convert.ToSingle(this.textBox.Maximum);
			float offset = max - min;
			
			// Scales the click position to the range: a 0..10 range on a 112-pixel bar clicked at
			// x 28 gives 2.5.
			offset = offset * System.Convert.ToSingle(e.X) / System.Convert.ToSingle(progressBar.Width);
			this.textBox.Value = System.Convert.ToDecimal(offset + min);
			
			this.textBox.Focus();
		}

		private void textBox_ValueChanged(object sender, System.EventArgs e)
		{
			float min = System.Convert.ToSingle(this.textBox.Minimum);
			float width = System.Convert.ToSingle(this.textBox.Maximum) - min;
			// The percentage is taken against the Minimum..Maximum range;
			// e.g. 2.5 of 0..10 gives 25.
			this.progressBar.Value = (int)((System.Convert.ToSingle(this.textBox.Value) - min) / width * 100f);
			this.progressBar.Text = "";
			
			// With no subscribers the cache is not advanced, so the first event after subscribing
			// reports Pre as the last cached value.
			if(valueChangedHandler != null) {
				if(this.value == System.Convert.ToDouble(this.textBox.Value)) {
					return;
				}
				
				valueChangedHandler(this, new ParameterControlEventArgs(this.value, System.Convert.ToDouble(this.textBox.Value)));
				this.value = System.Convert.ToDouble(this.textBox.Value);
			}
		}
		
		private void textBox_Leave(object sender, System.EventArgs e) {
			// Re-syncs the bar and reports any unreported change when focus leaves; the handler
			// ignores its arguments, so passing nulls works.
			this.textBox_ValueChanged(null, null);
		}
		
		#endregion

		/// <summary>
		/// 이 컨트롤과 관련된 텍스트를 가져오거나 설정합니다.
		/// </summary>
		[Browsable(true)]
		[Description("이 컨트롤과 관련된 텍스트를 가져오거나 설정합니다.")]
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

		#region Data
		/// <summary>
		/// 파라미터의 최대값을 가져오거나 설정합니다.
		/// </summary>
		[Description("파라미터의 최대 값을 가져오거나 설정합니다.")]
		public double MaxValue
		{
			get
			{
				return Convert.ToDouble(this.textBox.Maximum);
			}
			set
			{
				this.textBox.Maximum = Convert.ToDecimal(value);
			}
		}

		/// <summary>
		/// 파라미터의 최소 값을 가져오거나 설정합니다.
		/// </summary>
		[Description("파라미터의 최소 값을 가져오거나 설정합니다.")]
		public double MinValue
		{
			get
			{
				return Convert.ToDouble(this.textBox.Minimum);
			}
			set
			{
				this.textBox.Minimum = Convert.ToDecimal(value);
			}
		}
		
		/// <summary>
		/// 파라미터값을 가져오거나 설정합니다.
		/// </summary>
		[Description("파라미터 값을 가져오거나 설정합니다.")]
		public double Value
		{
			get
			{
				return Convert.ToDouble(this.textBox.Value);
			}
			set
			{
				// Out-of-range values are ignored without error.
				if(this.MaxValue < value | this.MinValue > value)
				{
					return;
				}
				
				// Caching the value before assigning it makes the box's ValueChanged find no
				// difference, so the event is not raised.
				this.value = value;
				this.textBox.Value = Convert.ToDecimal(value);
			}
		}
		#endregion
	}
}
