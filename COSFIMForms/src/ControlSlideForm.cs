/*
 * Shows a small borderless panel with a check box and three radio buttons, and turns each user
 * change into events for the owning form. The check box raises SeriesVisibleChanged with
 * SeriesVisibleType.All, then IsTatalFromVisible with its checked state. Each radio button raises
 * SeriesVisibleChanged with its own type. Handlers attach through the two events, which store them
 * in private delegate fields, and nothing is raised while none is attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRARODOR.Forms;
using DRARODOR.Controls.Default;
using COSFIM.Controls;

namespace  COSFIM.Forms
{
    internal class ControlSlideForm : SlideForm
    {
        /// <summary>
        /// Carries the new checked state of the check box as isBoolean.
        /// </summary>
        public delegate void IsEventHandler(object sender, bool isBoolean);
        public delegate void SeriesVisibleHandler(object sender, SeriesVisibleType type);

        private IsEventHandler isVisibleEventHandler;
        private SeriesVisibleHandler seriesVisibleHandler;
        /// <summary>
        /// Raised after SeriesVisibleChanged on each check box change, so subscribers to both
        /// events see the series reset to All first.
        /// </summary>
        public event IsEventHandler IsTatalFromVisible
        {
            add
            {
                isVisibleEventHandler += value;
            }
            remove
            {
                isVisibleEventHandler -= value;
            }
        }

        public event SeriesVisibleHandler SeriesVisibleChanged
        {
            add
            {
                seriesVisibleHandler += value;
            }
            remove
            {
                seriesVisibleHandler -= value;
            }
        }

        #region 생성자

        /// <summary>
        /// Layout errors are passed to TraceWriter instead of being thrown, so the form is still
        /// created, possibly with some controls missing.
        /// </summary>
        public ControlSlideForm(Form poOwner)
            : base(poOwner, 0.1f)
        {
            try
            {
                this.InitializeComponent();
            }
            catch (Exception err)
            {
                this.TraceWriter(err);
            }
        }
        
        #endregion

        #region 이벤트
        private void checkBox_IsTotal_CheckedChanged(object sender, EventArgs e)
        {
            // Holds the form's monitor across both notifications, so other code locking on this
            // form cannot run between the All reset and the checked-state event.
            lock (this)
            {
                if (seriesVisibleHandler != null)
                {
                    seriesVisibleHandler(sender, SeriesVisibleType.All);
                }
                if (isVisibleEventHandler != null)
                {
                    isVisibleEventHandler(sender, checkBox_IsTotal.Checked);
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires for the button losing the check as well as for the one gaining it,
        /// so one switch raises two events; the sender's Checked property tells them apart.
        /// </summary>
        private void radioButton_Pre_CheckedChanged(object sender, EventArgs e)
        {
            if (seriesVisibleHandler != null)
            {
                seriesVisibleHandler(sender, SeriesVisibleType.Pre);
            }
        }
        private void radioButton_Post_CheckedChanged(object sender, EventArgs e)
        {
            if (seriesVisibleHandler != null)
            {
                seriesVisibleHandler(sender, SeriesVisibleType.Post);
            }
        }
        private void radioButton_All_CheckedChanged(object sender, EventArgs e)
        {
            if (seriesVisibleHandler != null)
            {
                seriesVisibleHandler(sender, SeriesVisibleType.All);
            }
        }
        #endregion

        #region 정리
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용하는 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면
        /// true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메소드입니다. 
        /// 이 메소드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButton_Pre = new DRARODOR.Controls.Default.DefaultRadioButton();
            this.radioButton_Post = new DRARODOR.Controls.Default.DefaultRadioButton();
            this.checkBox_IsTotal = new DRARODOR.Controls.Default.DefaultCheckBox();
            this.groupBox = new DRARODOR.Controls.Default.DefaultGroupBox();
            this.radioButton_All = new DRARODOR.Controls.Default.DefaultRadioButton();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioButton_Pre
            // 
            this.radioButton_Pre.ForeColor = System.Drawing.Color.Sienna;
            this.radioButton_Pre.Location = new System.Drawing.Point(7, 13);
            this.radioButton_Pre.Name = "radioButton_Pre";
            this.radioButton_Pre.Size = new System.Drawing.Size(46, 23);
            this.radioButton_Pre.TabIndex = 4;
            this.radioButton_Pre.Text = "전";
            this.radioButton_Pre.CheckedChanged += new System.EventHandler(this.radioButton_Pre_CheckedChanged);
            // 
            // radioButton_Post
            // 
            this.radioButton_Post.ForeColor = System.Drawing.Color.Sienna;
            this.radioButton_Post.Location = new System.Drawing.Point(59, 13);
            this.radioButton_Post.Name = "radioButton_Post";
            this.radioButton_Post.Size = new System.Drawing.Size(47, 23);
            this.radioButton_Post.TabIndex = 5;
            this.radioButton_Post.Text = "후";
            this.radioButton_Post.CheckedChanged += new System.EventHandler(this.radioButton_Post_CheckedChanged);
            // 
            // checkBox_IsTotal
            // 
            this.checkBox_IsTotal.ForeColor = System.Drawing.Color.Sienna;
            this.checkBox_IsTotal.Location = new System.Drawing.Point(11, 10);
            this.checkBox_IsTotal.Name = "checkBox_IsTotal";
            this.checkBox_IsTotal.Size = new System.Drawing.Size(184, 27);
            this.checkBox_IsTotal.TabIndex = 7;
            this.checkBox_IsTotal.Text = "통합모의결과보기";
            this.checkBox_IsTotal.CheckedChanged += new System.EventHandler(this.checkBox_IsTotal_CheckedChanged);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.radioButton_Pre);
            this.groupBox.Controls.Add(this.radioButton_Post);
            this.groupBox.Controls.Add(this.radioButton_All);
            this.groupBox.ForeColor = System.Drawing.Color.Sienna;
            this.groupBox.Location = new System.Drawing.Point(7, 46);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(185, 41);
            this.groupBox.TabIndex = 8;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "댐방류";
            // 
            // radioButton_All
            // 
            this.radioButton_All.Checked = true;
            this.radioButton_All.ForeColor = System.Drawing.Color.Sienna;
            this.radioButton_All.Location = new System.Drawing.Point(108, 13);
            this.radioButton_All.Name = "radioButton_All";
            this.radioButton_All.Size = new System.Drawing.Size(71, 23);
            this.radioButton_All.TabIndex = 5;
            this.radioButton_All.TabStop = true;
            this.radioButton_All.Text = "모두";
            this.radioButton_All.CheckedChanged += new System.EventHandler(this.radioButton_All_CheckedChanged);
            // 
            // ControlSlideForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(203, 97);
            this.Controls.Add(this.checkBox_IsTotal);
            this.Controls.Add(this.groupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ControlSlideForm";
            this.Text = "ControlSlideForm";
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DRARODOR.Controls.Default.DefaultRadioButton radioButton_Pre;
        private DRARODOR.Controls.Default.DefaultRadioButton radioButton_Post;
        private DRARODOR.Controls.Default.DefaultCheckBox checkBox_IsTotal;
        private DRARODOR.Controls.Default.DefaultGroupBox groupBox;
        /// <summary>
        /// Starts checked, and InitializeComponent sets this before attaching its handler, so no
        /// event is raised during construction.
        /// </summary>
        private DRARODOR.Controls.Default.DefaultRadioButton radioButton_All;
        #endregion
        #endregion

    }
}
