/*
 * Chart that stacks rainfall bars above water-level and flow lines. A custom inverted axis spans
 * the top quarter of the plot for Volume series. The left and right axes start at the quarter mark
 * for FastLine series, so the bars hang down from the top above the lines. Axis captions are
 * painted by hand in OnPaint and again onto Image, gated by AxisVisible and by flags that
 * OnSizeChanged sets from the control's size. OnCreateString picks the tooltip text by whether the
 * cursor is in the rainfall band.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using System.Text;

namespace DRARODOR.Component
{
    /// <summary>
    /// Summary description for RainfallChart.
    /// </summary>
    [DefaultEvent("SeriesValueChanged")]
    public class RainfallChart : DRARODOR.Component.Chart
    {
        private Steema.TeeChart.Tools.ColorBand colorBand;

        /// <summary>
        /// Set by OnSizeChanged and read by OnPaint and Image to decide which hand-drawn captions
        /// appear.
        /// </summary>
        private bool topAxisVisible = true;
        private bool leftAxisVislble = true;
        private bool rightAxisVislble = true;

        private bool axisVisible = true;

        /// <summary>
        /// Custom vertical axis that VolumeSeriesCreate binds each rainfall series to; it is added
        /// to Axes.Custom in InitializeComponent, and OnPaint, Image and OnCreateString expect it
        /// at index 0.
        /// </summary>
        private Steema.TeeChart.Axis axis_Rainfall;

        private System.ComponentModel.IContainer components;

        private MarksTip marksTip;
        private Font font = new Font("고딕", 9f);

        public RainfallChart()
        {
            InitializeComponent();
            Axes.Bottom.Labels.Separation = 25;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Captions go at fixed spots: rainfall at top-left, level at bottom-left (Height -
            // 20), and flow at Width - 65 only when the right axis is visible.
            if (axisVisible)
            {
                if (Axes.Custom.Count > 0 && topAxisVisible)
                {
                    e.Graphics.DrawString(Axes.Custom[0].Title.Caption, font, Brushes.Black, 0f, 0f);
                }

                if (Axes.Right.Visible)
                {
                    if (leftAxisVislble)
                    {
                        e.Graphics.DrawString(Axes.Left.Title.Caption, font, Brushes.Black, 0f, this.Height - 20);
                    }
                    if (rightAxisVislble)
                    {
                        e.Graphics.DrawString(Axes.Right.Title.Caption, font, Brushes.Black, this.Width - 65, this.Height - 20);
                    }

                }
                else
                {
                    if (leftAxisVislble)
                    {
                        e.Graphics.DrawString(Axes.Left.Title.Caption, font, Brushes.Black, 0f, this.Height - 20);
                    }
                }
            }
        }

        protected override void OnCreateString(CreateStringEventArgs arg)
        {
            Point pt = arg.Point;
            StringBuilder sb;
            // The top 25% of the plot is the rainfall band. Example: ChartRect.Y 20 and height 400
            // give a 100-pixel band, so Y 100 (offset 80) shows the rainfall value and Y 130 shows
            // level and flow.
            if (pt.Y - ChartRect.Y < ChartRect.Height*0.25)
            {
                sb = new StringBuilder();
                sb.Append("날짜: ");
                sb.Append(DateTime.FromOADate(Axes.Bottom.CalcPosPoint(pt.X)).ToString("yyyy-MM-dd HH:mm"));
                sb.Append("\r\n");
                sb.Append(Axes.Custom[0].Title.Caption);
                sb.Append(": ");
                sb.Append(Axes.Custom[0].CalcPosPoint(pt.Y).ToString("0"));
                sb.Append("\r\n");
                arg.Text = sb.ToString();
            }
            else
            {
                sb = new StringBuilder();

                sb.Append("날짜: ");
                sb.Append(DateTime.FromOADate(Axes.Bottom.CalcPosPoint(pt.X)).ToString("yyyy-MM-dd HH:mm"));
                sb.Append("\r\n");

                if (Axes.Left.Visible)
                {
                    sb.Append(Axes.Left.Title.Caption);
                    sb.Append(": ");
                    sb.Append(Axes.Left.CalcPosPoint(pt.Y).ToString("0.00"));
                    sb.Append("\r\n");
                }

                if (Axes.Right.Visible)
                {
                    sb.Append(Axes.Right.Title.Caption);
                    sb.Append(": ");
                    sb.Append(Axes.Right.CalcPosPoint(pt.Y).ToString("0.00"));
                    sb.Append("\r\n");
                }
                arg.Text = sb.ToString();
            }
        }

		/// <summary>
		/// 화면이 변경되면 화면 구조를 변경할 차트의 속성을 수정한다.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSizeChanged(EventArgs e) {
			// Despite its name, halfWidth holds the full legend width. The legend sits 10 pixels
			// above the bottom, centered: width 600 with a 200-pixel legend gives Left = 300 - 100
			// = 200.
			base.OnSizeChanged (e);

			int halfWidth = Legend.Right - Legend.Left;
			Legend.Top = Height - 10 - (Legend.Bottom - Legend.Top);
			Legend.Left = Width/2 - halfWidth/2;

			// Below 150 pixels high, the header, captions and legend are all hidden. Below 300
			// wide, the captions and legend are hidden but the header stays.
			if (Height < 150) {
				this.Header.Visible = false;
				this.topAxisVisible = false;
                this.leftAxisVislble = false;
                this.rightAxisVislble = false;
                this.Legend.Visible = false;
			} else {
				this.Header.Visible = true;

				if (Width < 300) {
					this.topAxisVisible = false;
                    this.leftAxisVislble = false;
                    this.rightAxisVislble = false;
                    this.Legend.Visible = false;
				} else {
					this.topAxisVisible = true;
                    this.leftAxisVislble = true;
                    this.rightAxisVislble = true;
                    this.Legend.Visible = true;

					// A width of no more than the legend width plus 100 hides the captions while
					// the legend stays shown, for example width 350 with a 300-pixel legend.
					if (Width > halfWidth + 100) {
						this.topAxisVisible = true;
                        this.leftAxisVislble = true;
                        this.rightAxisVislble = true;
					} else if (Width > halfWidth) {
						this.topAxisVisible = false;
                        this.leftAxisVislble = false;
                        this.rightAxisVislble = false;
					} else {
						this.topAxisVisible = false;
                        this.leftAxisVislble = false;
                        this.rightAxisVislble = false;
					}
				}
			}
		}

        /// <summary>
        /// Adds a 2-pixel FastLine on the left axis; the overload below takes the vertical axis
        /// explicitly.
        /// </summary>
        public virtual void LineSeriesCreate(string name, Color color) {
            LineSeriesCreate(name, color, VerticalAxis.Left);
        }
        public virtual void LineSeriesCreate(string name, Color color, VerticalAxis verticalAxis) {
            Steema.TeeChart.Styles.FastLine lin = new Steema.TeeChart.Styles.FastLine();
            lin.Title = name;
            lin.Color = color;
            lin.LinePen.Width = 2;
            lin.VertAxis = verticalAxis;
            this.Series.Add(lin);
        }

        // 우량계열그래프추가
        public void VolumeSeriesCreate(string name, Color color)
		{
			// Adds a Volume series bound to the rainfall axis, with date X values and hidden
			// marks, so it hangs in the top band.
			Steema.TeeChart.Styles.Volume volA;
			// Create a new series
			volA = new Steema.TeeChart.Styles.Volume();
            volA.CustomVertAxis = this.axis_Rainfall;
			volA.Brush.Color = color;
			volA.Color = color;
			volA.LinePen.Width = 2;

            volA.Marks.Visible = false;
			// Various series settings
			volA.Title = name;
			volA.XValues.DateTime = true;

			this.Series.Add(volA);
		}
		#region Component Designer generated code
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.axis_Rainfall = new Steema.TeeChart.Axis(components);
            this.colorBand = new Steema.TeeChart.Tools.ColorBand();
            this.marksTip = new MarksTip();
            // 
            // axis_Rainfall
            // 
            axis_Rainfall.EndPosition = 25;
            axis_Rainfall.Horizontal = false;
            axis_Rainfall.Inverted = true;
            axis_Rainfall.OtherSide = false;
            axis_Rainfall.Title.Caption = "강우량(mm)";
            this.axis_Rainfall.Title.Lines = new string[] {
                                                               "강우량(mm)"};
            this.axis_Rainfall.Title.Visible = false;
            // 
            // colorBand
            // 
            this.colorBand.Axis = axis_Rainfall;
            this.colorBand.Brush.Color = System.Drawing.Color.FromArgb(((System.Byte)(238)), ((System.Byte)(238)), ((System.Byte)(238)));
            this.colorBand.Brush.Gradient.StartColor = System.Drawing.Color.Silver;
            this.colorBand.Brush.Gradient.Visible = true;
            this.colorBand.End = 10000;
            this.colorBand.Start = 0;
            // 
            // Rectangle
            // 
            this.Aspect.View3D = false;
            this.Axes.Bottom.AxisPen.Visible = false;
            this.Axes.Bottom.AxisPen.Width = 0;
            this.Axes.Bottom.Labels.Separation = 25;
            this.Axes.Bottom.Labels.ValueFormat = "MM.dd\nHH:mm";
            this.Axes.Bottom.MinorTicks.Visible = false;
            this.Axes.Bottom.Ticks.Visible = false;
            this.Axes.Bottom.Title.Lines = new string[] {
                                                            ""};
            this.Axes.Custom.Add(this.axis_Rainfall);
            this.Axes.Left.AxisPen.Width = 0;
            this.Axes.Left.MinorTicks.Visible = false;
            this.Axes.Left.StartPosition = 25;
            this.Axes.Left.Ticks.Visible = false;
            this.Axes.Left.Title.Caption = "수위";
            this.Axes.Left.Title.Lines = new string[] {
                                                          "수위"};
            this.Axes.Right.StartPosition = 25;
            this.Axes.Right.Title.Caption = "유량";
            this.Axes.Right.Title.Lines = new string[] {
                                                           "유량"};
            this.Axes.Right.Title.Visible = false;
            this.Header.Lines = new string[] {
                                                 "TeeChart"};
            this.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.Legend.CheckBoxes = true;
            this.Legend.FontSeriesColor = true;
            this.Legend.Shadow.Visible = false;
            this.Legend.Symbol.Visible = false;
            this.Legend.Transparent = true;
            this.Panel.Brush.Color = System.Drawing.Color.White;
            this.Tools.Add(colorBand);
            this.Tools.Add(this.marksTip);            
        }
		#endregion
		/// <summary>
		/// Disposes the caption font whatever the disposing flag is, then disposes the base chart.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			font.Dispose();
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// Write-only; false suppresses every hand-drawn caption in both OnPaint and Image.
		/// </summary>
		public bool AxisVisible {
			set {axisVisible = value;}
		}

        /// <summary>
        /// Draws the same captions as OnPaint onto the base image; positions use the control's
        /// Width and Height, not the image's size.
        /// </summary>
        public override Image Image
		{
            // 우량그래프 상단, 좌우 축에 대한 이이름 이미지에 추가
			get{
				Image img = base.Image;

				using(Graphics gr = Graphics.FromImage(img)) {
					if (axisVisible) {
						if (this.Axes.Custom.Count > 0 && topAxisVisible) {
							gr.DrawString(Axes.Custom[0].Title.Caption, font, Brushes.Black, 0f, 0f);
						}
					
						if(this.Axes.Right.Visible) {
							if (leftAxisVislble) {
								gr.DrawString(Axes.Left.Title.Caption, font, Brushes.Black, 0f, this.Height - 20);
							}
							if (rightAxisVislble) {
								gr.DrawString(Axes.Right.Title.Caption, font, Brushes.Black, this.Width - 65, this.Height - 20);
							}
						} else {
							if (leftAxisVislble) {
								gr.DrawString(Axes.Left.Title.Caption, font, Brushes.Black, 0f, this.Height - 20);
							}
						}
					}
				}
				return img;
			}
		}
    }


}
