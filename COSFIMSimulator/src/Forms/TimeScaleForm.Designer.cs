using System.Windows.Forms;
using COSFIMSimulator.Core.Properties;
using DRARODOR.Data;
using COSFIM.Controls;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;

namespace COSFIMSimulator.Forms
{
    partial class TimeScaleForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeScaleForm));
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.timePicker_Current = new TimePicker();
            this.label1 = new DefaultLabel();
            this.label2 = new DefaultLabel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeader_Date = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Desc = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.button_DS = new DefaultImageButton();
            this.button_Up = new COSFIMSimulator.Core.HoverButton();
            this.button_Down = new COSFIMSimulator.Core.HoverButton();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBar
            // 
            this.trackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBar.AutoSize = false;
            this.trackBar.Enabled = false;
            this.trackBar.LargeChange = 0;
            this.trackBar.Location = new System.Drawing.Point(8, 58);
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(249, 21);
            this.trackBar.SmallChange = 0;
            this.trackBar.TabIndex = 0;
            this.trackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // timePicker_Current
            // 
            this.timePicker_Current.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.timePicker_Current.Enabled = false;
            this.timePicker_Current.ForeColor = System.Drawing.Color.Sienna;
            this.timePicker_Current.Location = new System.Drawing.Point(7, 11);
            this.timePicker_Current.Name = "timePicker_Current";
            this.timePicker_Current.SimpleDateTime = new SimpleDateTime(new System.DateTime(2008, 3, 31, 17, 0, 0, 0));
            this.timePicker_Current.Size = new System.Drawing.Size(216, 24);
            this.timePicker_Current.TabIndex = 1;
            this.timePicker_Current.TimeInteval = 1;
            this.timePicker_Current.Title = "현재";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Sienna;
            this.label1.Location = new System.Drawing.Point(9, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "배율";
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label1_MouseMove);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Sienna;
            this.label2.Location = new System.Drawing.Point(42, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "배율";
            this.label2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label1_MouseMove);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_Date,
            this.columnHeader_Desc});
            this.listView.FullRowSelect = true;
            this.listView.Location = new System.Drawing.Point(11, 76);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(243, 114);
            this.listView.SmallImageList = this.imageList;
            this.listView.TabIndex = 5;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView_MouseMove);
            this.listView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDown);
            // 
            // columnHeader_Date
            // 
            this.columnHeader_Date.Text = "일시";
            this.columnHeader_Date.Width = 90;
            // 
            // columnHeader_Desc
            // 
            this.columnHeader_Desc.Text = "상황";
            this.columnHeader_Desc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader_Desc.Width = 147;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Information.png");
            this.imageList.Images.SetKeyName(1, "Warning.png");
            this.imageList.Images.SetKeyName(2, "Critical.png");
            this.imageList.Images.SetKeyName(3, "save.png");
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 1000;
            this.toolTip.ReshowDelay = 0;
            this.toolTip.ShowAlways = true;
            // 
            // button_DS
            // 
            this.button_DS.BorderColor = System.Drawing.Color.DarkBlue;
            this.button_DS.FocusRectangleEnabled = true;
            this.button_DS.Image = null;
            this.button_DS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_DS.ImageBorderColor = System.Drawing.Color.Chocolate;
            this.button_DS.ImageBorderEnabled = false;
            this.button_DS.ImageDropShadow = false;
            this.button_DS.ImageFocused = null;
            this.button_DS.ImageInactive = null;
            this.button_DS.ImageMouseOver = null;
            this.button_DS.ImageNormal = Resources.db;
            this.button_DS.ImagePressed = null;
            this.button_DS.InnerBorderColor = System.Drawing.Color.LightGray;
            this.button_DS.InnerBorderColor_Focus = System.Drawing.Color.LightBlue;
            this.button_DS.InnerBorderColor_MouseOver = System.Drawing.Color.Gold;
            this.button_DS.Location = new System.Drawing.Point(169, 37);
            this.button_DS.Name = "button_DS";
            this.button_DS.OffsetPressedContent = true;
            this.button_DS.Size = new System.Drawing.Size(83, 20);
            this.button_DS.StretchImage = false;
            this.button_DS.TabIndex = 4;
            this.button_DS.Text = "의사결정";
            this.button_DS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;            
            this.button_DS.TextDropShadow = true;
            this.button_DS.Click += new System.EventHandler(this.button_DS_Click);
            // 
            // button_Up
            // 
            this.button_Up.DownImage = global::COSFIMSimulator.Core.Properties.Resources.up_btn_c;
            this.button_Up.EnterImage = global::COSFIMSimulator.Core.Properties.Resources.up_btn_a;
            this.button_Up.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button_Up.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Up.HoverImage = global::COSFIMSimulator.Core.Properties.Resources.up_btn_b;
            this.button_Up.Image = global::COSFIMSimulator.Core.Properties.Resources.up_btn_a;
            this.button_Up.Location = new System.Drawing.Point(75, 39);
            this.button_Up.Name = "button_Up";
            this.button_Up.Size = new System.Drawing.Size(15, 8);
            this.button_Up.TabIndex = 9;
            this.button_Up.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Up.Click += new System.EventHandler(this.button_Up_Click);
            // 
            // button_Down
            // 
            this.button_Down.DownImage = global::COSFIMSimulator.Core.Properties.Resources.down_btn_c;
            this.button_Down.EnterImage = global::COSFIMSimulator.Core.Properties.Resources.down_btn_a;
            this.button_Down.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.button_Down.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Down.HoverImage = global::COSFIMSimulator.Core.Properties.Resources.down_btn_b;
            this.button_Down.Image = global::COSFIMSimulator.Core.Properties.Resources.down_btn_a;
            this.button_Down.Location = new System.Drawing.Point(75, 46);
            this.button_Down.Name = "button_Down";
            this.button_Down.Size = new System.Drawing.Size(15, 8);
            this.button_Down.TabIndex = 8;
            this.button_Down.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Down.Click += new System.EventHandler(this.button_Down_Click);
            // 
            // TimeScaleForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 202);
            this.Controls.Add(this.button_Up);
            this.Controls.Add(this.button_Down);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.button_DS);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.timePicker_Current);
            this.Controls.Add(this.trackBar);
            this.DoubleBuffered = true;
            this.Name = "TimeScaleForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "상황폼";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private TrackBar trackBar;
        private TimePicker timePicker_Current;
        private DefaultLabel label1;
        private DefaultLabel label2;
        private Timer timer;
        private DefaultImageButton button_DS;
        private ListView listView;
        private ColumnHeader columnHeader_Date;
        private ColumnHeader columnHeader_Desc;
        private ImageList imageList;
        private ToolTip toolTip;
        private Core.HoverButton button_Down;
        private Core.HoverButton button_Up;
    }
}
