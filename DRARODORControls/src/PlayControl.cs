/*
 * Combines a track bar, play and stop image buttons and a Windows Forms timer into a playback
 * control. Play toggles the timer and swaps the play button's image, each timer tick raises Tick,
 * and the track bar position sets the tick interval. Stopping, by button or PerformStop, turns the
 * timer off, restores the idle image and raises Stop. Minimum, Maximum, Value, SmallChange and
 * LargeChange pass straight through to the track bar.
 */
namespace DRARODOR.Controls
{
    using DRARODOR.Controls.Default;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class PlayControl : Control
    {
        private TrackBar trackBar;
        private DefaultImageButton button_Play;
        private DefaultImageButton button_Stop;
        private Timer timer;
        private IContainer components;
        private ImageList imageList;

        [Description("Play 후 정해진 간격마다 발생하는 이벤트 입니다.")]
        public event EventHandler Tick;

        [Description("정지 이벤트 입니다.")]
        public event EventHandler Stop;

        public PlayControl()
        {
            this.InitializeComponent();
            // Image indexes: 0 is the play button's idle image, 1 its running image, 2 the stop
            // button's image.
            this.button_Play.ImageNormal = this.imageList.Images[0];
            this.button_Stop.ImageNormal = this.imageList.Images[2];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Images load from the resource entry imageList.ImageStream; the track bar anchors to both
        /// sides so it stretches with the control while the buttons stay on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ResourceManager manager = new ResourceManager(typeof(PlayControl));
            this.trackBar = new TrackBar();
            this.button_Play = new DefaultImageButton();
            this.button_Stop = new DefaultImageButton();
            this.timer = new Timer(this.components);
            this.imageList = new ImageList(this.components);
            this.trackBar.BeginInit();
            base.SuspendLayout();
            this.trackBar.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.trackBar.AutoSize = false;
            this.trackBar.Location = new Point(8, 9);
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new Size(0x150, 0x10);
            this.trackBar.TabIndex = 0;
            this.trackBar.TickStyle = TickStyle.None;
            this.trackBar.Scroll += new EventHandler(this.trackBar_Scroll);
            this.button_Play.Anchor = AnchorStyles.Right;
            this.button_Play.BorderColor = Color.DarkBlue;
            this.button_Play.FocusRectangleEnabled = true;
            this.button_Play.Image = null;
            this.button_Play.ImageBorderColor = Color.Chocolate;
            this.button_Play.ImageBorderEnabled = false;
            this.button_Play.ImageDropShadow = false;
            this.button_Play.ImageFocused = null;
            this.button_Play.ImageInactive = null;
            this.button_Play.ImageMouseOver = null;
            this.button_Play.ImageNormal = null;
            this.button_Play.ImagePressed = null;
            this.button_Play.InnerBorderColor = Color.LightGray;
            this.button_Play.InnerBorderColor_Focus = Color.LightBlue;
            this.button_Play.InnerBorderColor_MouseOver = Color.Gold;
            this.button_Play.Location = new Point(0x15d, 5);
            this.button_Play.Name = "button_Play";
            this.button_Play.OffsetPressedContent = true;
            this.button_Play.Padding = 5;
            this.button_Play.Size = new Size(0x18, 0x17);
            this.button_Play.StretchImage = false;
            this.button_Play.TabIndex = 1;
            this.button_Play.TextDropShadow = true;
            this.button_Play.Click += new EventHandler(this.button_Play_Click);
            this.button_Stop.Anchor = AnchorStyles.Right;
            this.button_Stop.BorderColor = Color.DarkBlue;
            this.button_Stop.FocusRectangleEnabled = true;
            this.button_Stop.Image = null;
            this.button_Stop.ImageBorderColor = Color.Chocolate;
            this.button_Stop.ImageBorderEnabled = false;
            this.button_Stop.ImageDropShadow = false;
            this.button_Stop.ImageFocused = null;
            this.button_Stop.ImageInactive = null;
            this.button_Stop.ImageMouseOver = null;
            this.button_Stop.ImageNormal = null;
            this.button_Stop.ImagePressed = null;
            this.button_Stop.InnerBorderColor = Color.LightGray;
            this.button_Stop.InnerBorderColor_Focus = Color.LightBlue;
            this.button_Stop.InnerBorderColor_MouseOver = Color.Gold;
            this.button_Stop.Location = new Point(0x17d, 5);
            this.button_Stop.Name = "button_Stop";
            this.button_Stop.OffsetPressedContent = true;
            this.button_Stop.Padding = 5;
            this.button_Stop.Size = new Size(0x18, 0x17);
            this.button_Stop.StretchImage = false;
            this.button_Stop.TabIndex = 1;
            this.button_Stop.TextDropShadow = true;
            this.button_Stop.Click += new EventHandler(this.button_Stop_Click);
            this.timer.Tick += new EventHandler(this.timer_Tick);
            this.imageList.ColorDepth = ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new Size(0x10, 0x10);
            this.imageList.ImageStream = (ImageListStreamer) manager.GetObject("imageList.ImageStream");
            this.imageList.TransparentColor = Color.Transparent;
            this.Controls.Add(this.button_Play);
            this.Controls.Add(this.trackBar);
            this.Controls.Add(this.button_Stop);
            this.Name = "PlayControl";
            base.Size = new Size(0x1a0, 0x20);
            this.trackBar.EndInit();
            base.ResumeLayout(false);
        }

        protected virtual void OnStop(EventArgs e)
        {
            if (this.Stop != null)
            {
                this.Stop(this, e);
            }
        }

        protected virtual void OnTick(EventArgs e)
        {
            if (this.Tick != null)
            {
                this.Tick(this, e);
            }
        }

        public void PerformStop()
        {
            // Takes the same lock as timer_Tick; a stop called from a Tick handler on the UI
            // thread re-enters it without blocking.
            lock (this)
            {
                this.timer.Enabled = false;
                this.button_Play.ImageNormal = this.imageList.Images[0];
                this.button_Play.Refresh();
                this.OnStop(EventArgs.Empty);
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            lock (this)
            {
                this.OnTick(e);
            }
        }

        private void button_Play_Click(object sender, EventArgs e)
        {
            // A second click pauses the timer without raising Stop and keeps the current interval.
            this.timer.Enabled = !this.timer.Enabled;
            this.button_Play.ImageNormal = this.timer.Enabled ? this.imageList.Images[1] : this.imageList.Images[0];
        }

        private void button_Stop_Click(object sender, EventArgs e)
        {
            this.PerformStop();
        }

        private void trackBar_Scroll(object sender, EventArgs e)
        {
            // Higher slider values give shorter intervals: with Maximum 10, Value 10 gives 10 ms
            // and Value 0 gives 110 ms; the +1 keeps it above zero. Only user scrolling updates
            // it, so setting Value in code leaves the interval as it was, the timer default of 100
            // ms until the first scroll.
            this.timer.Interval = ((this.trackBar.Maximum + 1) - this.trackBar.Value) * 10;
        }

        [Description("슬라이더의 최소값을 가져오거나 설정합니다."), Category("Data")]
        public int Minimum
        {
            get
            {
                return this.trackBar.Minimum;
            }
            set
            {
                this.trackBar.Minimum = value;
            }
        }

        [Description("슬라이더의 최대값을 가져오거나 설정합니다."), Category("Data")]
        public int Maximum
        {
            get
            {
                return this.trackBar.Maximum;
            }
            set
            {
                this.trackBar.Maximum = value;
            }
        }

        [Description("슬라이더의 값을 가져오거나 설정합니다."), Category("Data")]
        public int Value
        {
            get
            {
                return this.trackBar.Value;
            }
            set
            {
                this.trackBar.Value = value;
            }
        }

        [Category("Data"), Description("키보드의 입력에 응답하여 변경될 값을 가져오거나 설정합니다.")]
        public int SmallChange
        {
            get
            {
                return this.trackBar.SmallChange;
            }
            set
            {
                this.trackBar.SmallChange = value;
            }
        }

        [Description("마우스 클릭이나 PageDown 키에 응답하여 변경될 값을 가져오거나 설정합니다."), Category("Data")]
        public int LargeChange
        {
            get
            {
                return this.trackBar.LargeChange;
            }
            set
            {
                this.trackBar.LargeChange = value;
            }
        }
    }
}
