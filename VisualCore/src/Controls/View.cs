/*
 * Hosts a PropertyCanvas under a toolbar and a date spinner and turns button clicks into canvas
 * actions. The StartDate, CurrentDate and TotalHour setters push each value to the canvas, the
 * spinner and both toolbar date pickers together. The spinner and the total-hour text box feed
 * back into those setters through their change handlers. Clearing actions ask for Yes/No
 * confirmation first, progress from data creation is shown in the status strip, and the play
 * button steps the current date hour by hour through the range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRARODOR;
using System.Data;
using Visual.Core.Data;
using DRARODOR.ImageProcess;
using Visual.Core.DataSets;
using Visual.Core.Forms;

namespace Visual.Core.Controls
{
    public class View : UserControl
    {
        private IContainer components = null;
        private PropertyCanvas propertyCanvas1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private Spin spin1;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private TextBox textBox_TotalHour;
        private Label label1;
        private ToolStripButton toolStripButton5;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton8;
        private ToolStripButton toolStripButton9;
        private ToolStripSeparator toolStripButton10;
        private ToolStripSeparator toolStripButton11;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel;
        private ToolStripProgressBar toolStripProgressBar;
        private ToolStripDateTimePicker toolStripDateTimePicker_Middle;
        private ToolStripButton toolStripButton12;
        private ToolStripButton toolStripButton7;
        private ToolStripButton toolStripButton13;
        private Button button_Play;
        private ToolStripDateTimePicker toolStripDateTimePicker1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(View));
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton13 = new ToolStripButton();
            this.toolStripButton7 = new ToolStripButton();
            this.toolStripDateTimePicker1 = new ToolStripDateTimePicker();
            this.toolStripButton8 = new ToolStripButton();
            this.toolStripDateTimePicker_Middle = new ToolStripDateTimePicker();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton9 = new ToolStripButton();
            this.toolStripButton10 = new ToolStripSeparator();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton12 = new ToolStripButton();
            this.toolStripButton11 = new ToolStripSeparator();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripButton6 = new ToolStripButton();
            this.textBox_TotalHour = new TextBox();
            this.label1 = new Label();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.statusStrip = new StatusStrip();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.toolStripProgressBar = new ToolStripProgressBar();
            this.button_Play = new Button();
            this.spin1 = new Spin();
            this.propertyCanvas1 = new PropertyCanvas();
            this.toolStrip1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton1,
                this.toolStripButton13,
                this.toolStripButton7,
                this.toolStripDateTimePicker1,
                this.toolStripButton8,
                this.toolStripDateTimePicker_Middle,
                this.toolStripButton2,
                this.toolStripButton9,
                this.toolStripButton10,
                this.toolStripButton4,
                this.toolStripButton3,
                this.toolStripButton12,
                this.toolStripButton11,
                this.toolStripButton5,
                this.toolStripButton6});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(749, 26);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::Visual.Core.Properties.Resources.cloud;
            this.toolStripButton1.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = Color.FromArgb(250, 204, 206);
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(23, 23);
            this.toolStripButton1.Text = "추가";
            this.toolStripButton1.ToolTipText = "원형 구름을 추가 합니다.";
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton13.Image = global::Visual.Core.Properties.Resources.polygonCloud;
            this.toolStripButton13.ImageScaling = ToolStripItemImageScaling.None;
            this.toolStripButton13.ImageTransparentColor = Color.FromArgb(255, 156, 156);
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new Size(23, 23);
            this.toolStripButton13.Text = "비정형";
            this.toolStripButton13.ToolTipText = "비정형 구름을 추가 합니다.";
            this.toolStripButton13.Click += new EventHandler(this.toolStripButton13_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = (Image)resources.GetObject("toolStripButton7.Image");
            this.toolStripButton7.ImageTransparentColor = Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new Size(23, 23);
            this.toolStripButton7.Text = "구름연결";
            this.toolStripButton7.ToolTipText = "구름을 연결 합니다.";
            this.toolStripButton7.Click += new EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripDateTimePicker1
            // 
            this.toolStripDateTimePicker1.AutoToolTip = true;
            this.toolStripDateTimePicker1.Name = "toolStripDateTimePicker1";
            this.toolStripDateTimePicker1.Size = new Size(145, 23);
            this.toolStripDateTimePicker1.Text = "2008년 06월 04일 08시";
            this.toolStripDateTimePicker1.ToolTipText = "구름을 연결 합니다.";
            this.toolStripDateTimePicker1.Click += new EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Image = (Image)resources.GetObject("toolStripButton8.Image");
            this.toolStripButton8.ImageTransparentColor = Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new Size(23, 23);
            this.toolStripButton8.Text = "중간구름생성";
            this.toolStripButton8.ToolTipText = "중간 구름을 생성 합니다.";
            this.toolStripButton8.Click += new EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripDateTimePicker_Middle
            // 
            this.toolStripDateTimePicker_Middle.AutoToolTip = true;
            this.toolStripDateTimePicker_Middle.Name = "toolStripDateTimePicker_Middle";
            this.toolStripDateTimePicker_Middle.Size = new Size(145, 23);
            this.toolStripDateTimePicker_Middle.Text = "2008년 06월 04일 08시";
            this.toolStripDateTimePicker_Middle.ToolTipText = "중간 구름을 생성 합니다.";
            this.toolStripDateTimePicker_Middle.Click += new EventHandler(this.toolStripButton8_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::Visual.Core.Properties.Resources.Delete;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(23, 23);
            this.toolStripButton2.Text = "삭제";
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = (Image)resources.GetObject("toolStripButton9.Image");
            this.toolStripButton9.ImageTransparentColor = Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new Size(23, 23);
            this.toolStripButton9.Text = "전체삭제";
            this.toolStripButton9.Click += new EventHandler(this.toolStripButton9_Click);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new Size(6, 26);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = (Image)resources.GetObject("toolStripButton4.Image");
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(23, 23);
            this.toolStripButton4.Text = "불러오기";
            this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = (Image)resources.GetObject("toolStripButton3.Image");
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(23, 23);
            this.toolStripButton3.Text = "저장";
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton12.Image = (Image)resources.GetObject("toolStripButton12.Image");
            this.toolStripButton12.ImageTransparentColor = Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new Size(23, 23);
            this.toolStripButton12.Text = "전체 레이더 영상 저장";
            this.toolStripButton12.Click += new EventHandler(this.toolStripButton12_Click);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new Size(6, 26);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = (Image)resources.GetObject("toolStripButton5.Image");
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(23, 23);
            this.toolStripButton5.Text = "레이더 영상 보기";
            this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = (Image)resources.GetObject("toolStripButton6.Image");
            this.toolStripButton6.ImageTransparentColor = Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new Size(23, 23);
            this.toolStripButton6.Text = "강우량생성";
            this.toolStripButton6.Click += new EventHandler(this.toolStripButton6_Click);
            // 
            // textBox_TotalHour
            // 
            this.textBox_TotalHour.Location = new Point(483, 30);
            this.textBox_TotalHour.MaxLength = 3;
            this.textBox_TotalHour.Name = "textBox_TotalHour";
            this.textBox_TotalHour.Size = new Size(35, 21);
            this.textBox_TotalHour.TabIndex = 3;
            this.textBox_TotalHour.Text = "240";
            this.textBox_TotalHour.TextAlign = HorizontalAlignment.Center;
            this.textBox_TotalHour.TextChanged += new EventHandler(this.textBox_TotalHour_TextChanged);
            this.textBox_TotalHour.KeyPress += new KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(414, 34);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "총연산시간";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = CheckState.Checked;
            this.checkBox1.Location = new Point(524, 33);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(88, 16);
            this.checkBox1.TabIndex = 5;
            this.checkBox1.Text = "지점명 보기";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(616, 32);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(112, 16);
            this.checkBox2.TabIndex = 6;
            this.checkBox2.Text = "레이더영상 보기";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
                this.toolStripStatusLabel,
                this.toolStripProgressBar});
            this.statusStrip.Location = new Point(0, 610);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(749, 22);
            this.statusStrip.TabIndex = 7;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.AutoSize = false;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new Size(620, 17);
            this.toolStripStatusLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.AutoToolTip = true;
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new Size(100, 16);
            // 
            // button_Play
            // 
            this.button_Play.Image = global::Visual.Core.Properties.Resources.run;
            this.button_Play.Location = new Point(524, 72);
            this.button_Play.Name = "button_Play";
            this.button_Play.Size = new Size(23, 23);
            this.button_Play.TabIndex = 8;
            this.button_Play.UseVisualStyleBackColor = true;
            this.button_Play.Click += new EventHandler(this.button_Play_Click);
            // 
            // spin1
            // 
            this.spin1.CurrentDate = new DateTime(2008, 6, 2, 10, 0, 0, 0);
            this.spin1.Location = new Point(3, 28);
            this.spin1.Name = "spin1";
            this.spin1.Size = new Size(409, 27);
            this.spin1.StartDate = new DateTime(2008, 6, 2, 10, 0, 0, 0);
            this.spin1.TabIndex = 2;
            this.spin1.TotalHour = 240;
            this.spin1.CurrentValueChanged += new EventHandler(this.spin1_CurrentValueChanged);
            this.spin1.StartValueChanged += new EventHandler(this.spin1_StartValueChanged);
            // 
            // propertyCanvas1
            // 
            this.propertyCanvas1.CurrentDate = new DateTime(0L);
            this.propertyCanvas1.IsRadar = false;
            this.propertyCanvas1.IsVisibleName = true;
            this.propertyCanvas1.Location = new Point(3, 57);
            this.propertyCanvas1.Name = "propertyCanvas1";
            this.propertyCanvas1.Size = new Size(741, 550);
            this.propertyCanvas1.StartDate = new DateTime(0L);
            this.propertyCanvas1.TabIndex = 0;
            this.propertyCanvas1.TotalHour = 0;
            this.propertyCanvas1.CreateDataPregress += new EventHandler<ProgressEventArgs>(this.propertyCanvas1_CreateDataPregress);
            // 
            // View
            // 
            this.Controls.Add(this.button_Play);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_TotalHour);
            this.Controls.Add(this.spin1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.propertyCanvas1);
            this.Name = "View";
            this.Size = new Size(749, 632);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public View()
        {
            InitializeComponent();

            // Copies the spinner's designer values through the View setters, so the canvas and
            // both date pickers start from the same dates and hour count as the spinner.
            StartDate = spin1.StartDate;
            CurrentDate = spin1.CurrentDate;
            TotalHour = spin1.TotalHour;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            propertyCanvas1.ActiveTool = ToolCloud.Singleton;
        }

        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            propertyCanvas1.ActiveTool = ToolPolygon.Singleton;
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            propertyCanvas1.Remove();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            propertyCanvas1.Save();
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            propertyCanvas1.Open();

            // After loading, the spinner is set to the loaded start date, with the current date
            // moved back to that start. Setting the hour box text then reaches TotalHour through
            // textBox_TotalHour_TextChanged.
            spin1.StartDate = propertyCanvas1.StartDate;
            spin1.CurrentDate = propertyCanvas1.StartDate;
            textBox_TotalHour.Text = propertyCanvas1.TotalHour.ToString();
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            RadarForm f = new RadarForm();
            // Tag hands this View to the dialog, which is shown modally for the item and date
            // current on the canvas.
            f.Tag = this;
            f.Draw(propertyCanvas1.CurrentItem, propertyCanvas1.CurrentDate);
            f.ShowDialog();
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            lock (this)
            {
                RainfallForm f = new RainfallForm();
                // The rainfall table is fetched once, before the dialog opens, so it reflects the
                // canvas at the moment of the click.
                f.RainfallData = propertyCanvas1.GetRainfallData();
                f.ShowDialog();
            }
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // Both this button and toolStripDateTimePicker1 are wired to this handler, so clicking
            // the picker also asks for confirmation. On Yes, the list is copied using the date
            // chosen in that picker.
            if (MessageBox.Show("기존 구름은 모두 제거 됩니다. 진행 하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                propertyCanvas1.CopyList(toolStripDateTimePicker1.Value);
            }
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            // Like the handler above, this one is shared by its button and
            // toolStripDateTimePicker_Middle, and it uses the middle picker's date.
            if (MessageBox.Show("중간 구름은 모두 제거 됩니다. 진행 하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                propertyCanvas1.CreateMiddle(toolStripDateTimePicker_Middle.Value);
            }
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("전체 구름은 모두 제거 됩니다. 진행 하시겠습니까?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                propertyCanvas1.RemoveAll();
            }
        }

        private void toolStripButton12_Click(object sender, EventArgs e)
        {
            propertyCanvas1.SaveAllRadarImage();
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 숫자 및 백스페이스 Edit 허용
            System.Globalization.NumberFormatInfo numberFormatInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

            string groupSeperator = numberFormatInfo.NumberGroupSeparator;
            string negativeSign = numberFormatInfo.NegativeSign;

            string keyInput = e.KeyChar.ToString();

            // Lets through digits, the culture's group separator and negative sign, backspace
            // (char 8), and any key pressed with Ctrl or Alt held, so clipboard shortcuts still
            // work. Every other key is swallowed by marking it handled.
            if (char.IsDigit(e.KeyChar) || keyInput.Equals(groupSeperator) || keyInput.Equals(negativeSign) || (e.KeyChar == (char)8) || ((Control.ModifierKeys & (Keys.Control | Keys.Alt)) != 0))
            {
                //숫자와 백스페이스(8)를 제외한 나머지 입력받。지 않음
            }
            else
            {
                e.Handled = true;
            }
        }

        private void textBox_TotalHour_TextChanged(object sender, EventArgs e)
        {
            int totalHour;
            // Text that does not parse leaves TotalHour unchanged, for example an empty box, a
            // lone minus sign or "1,0", which fails because Int32.TryParse accepts no group
            // separator. With MaxLength 3, accepted values run from -99 to 999.
            if (Int32.TryParse(textBox_TotalHour.Text, out totalHour))
                TotalHour = totalHour;
        }

        private void spin1_StartValueChanged(object sender, EventArgs e)
        {
            // Routes the spinner's new start through the StartDate setter, so the canvas and the
            // pickers follow it.
            StartDate = spin1.StartDate;
        }

        private void spin1_CurrentValueChanged(object sender, EventArgs e)
        {
            CurrentDate = spin1.CurrentDate;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            propertyCanvas1.IsVisibleName = checkBox1.Checked;
            // Invalidate(true) also repaints child controls, so the inner canvas redraws with the
            // new flag.
            propertyCanvas1.Invalidate(true);
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            propertyCanvas1.IsRadar = checkBox2.Checked;
            propertyCanvas1.Invalidate(true);
        }

        #region CreateDataPregress
        private void propertyCanvas1_CreateDataPregress(object sender, ProgressEventArgs e)
        {
            // Invoke runs the update on the thread that owns this control, whichever thread raised
            // the event. DoEvents then lets the label and the bar repaint during the operation.
            // ProgressBar.Value throws outside Minimum..Maximum, which stay at the default 0 to
            // 100 here.
            this.Invoke(new MethodInvoker(() =>
            {
                toolStripStatusLabel.Text = string.Format("{0}({1}%)", e.Text, e.Progress);
                toolStripProgressBar.Value = e.Progress;
                Application.DoEvents();
            }));
        }
        #endregion

        public DataTable GetRainfallData() { return propertyCanvas1.GetRainfallData(); }

        public DateTime StartDate
        {
            get { return propertyCanvas1.StartDate; }
            // The pickers get the start both as MinDate and as their value, so neither picker can
            // choose an hour before the start.
            set
            {
                propertyCanvas1.StartDate = value;
                spin1.StartDate = value;

                toolStripDateTimePicker1.DateTimePicker.MinDate = value;
                toolStripDateTimePicker1.DateTimePicker.Value = value;

                toolStripDateTimePicker_Middle.DateTimePicker.MinDate = value;
                toolStripDateTimePicker_Middle.DateTimePicker.Value = value;
            }
        }
        public DateTime CurrentDate
        {
            get { return propertyCanvas1.CurrentDate; }
            set
            {
                // The current date becomes both pickers' MaxDate, which keeps their dates between
                // the start and the current hour. A DateTimePicker rejects a MaxDate below its
                // MinDate, so the current date must not precede the start date.
                propertyCanvas1.CurrentDate = value;
                spin1.CurrentDate = value;

                toolStripDateTimePicker1.DateTimePicker.MaxDate = value;
                toolStripDateTimePicker_Middle.DateTimePicker.MaxDate = value;
            }
        }

        public int TotalHour
        {
            get { return propertyCanvas1.TotalHour; }
            set
            {
                propertyCanvas1.TotalHour = value;
                spin1.TotalHour = value;
            }
        }

        public bool IsDrawPoint
        {
            get { return propertyCanvas1.IsVisibleName; }
        }

      
        private void button_Play_Click(object sender, EventArgs e)
        {
            lock (this)
            {
                // Example: with a start of 10:00 and TotalHour 240, eDate is ten days later at
                // 10:00. From a current date of 10:00, the loop steps 11:00, 12:00 and so on up to
                // eDate. Once the next step would pass eDate, the spinner is put back to the date
                // it showed when Play was clicked.
                DateTime sDate = spin1.StartDate;
                DateTime eDate = sDate.AddHours(spin1.TotalHour);
                DateTime currDate = spin1.CurrentDate;

                while (true)
                {
                    DateTime temp = spin1.CurrentDate.AddHours(1);

                    if (eDate >= temp)
                    {
                        // Each step goes through the spinner, and its handler
                        // spin1_CurrentValueChanged passes a changed date on through CurrentDate.
                        spin1.CurrentDate = temp;
                    }
                    else
                    {
                        spin1.CurrentDate = currDate;
                        break;
                    }

                    // DoEvents lets the canvas repaint and input run between steps; without it the
                    // window would stay frozen until the loop ends.
                    Application.DoEvents();
                }
            }
        }    
    }
}
