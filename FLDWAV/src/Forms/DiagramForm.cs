/*
 * A small window with a section-number combo box, four buttons and a read-only drawing canvas,
 * plus a companion slide form built in the constructor. Assigning a river through the indexer
 * fills the combo box with the numbers 1 to the section count, and setting FileCode loads a
 * diagram file into the canvas. Section requests from the combo box and from the cross-section,
 * animation and water-level/discharge buttons each build a Channel whose Tag is the 1-based
 * section number and raise CanvasMouseClick. Only the mouse button in the event args differs among
 * those three buttons. Show/Hide keep the slide form in step with this form, and
 * Activated/Deactivate change its z-order.
 */
using DRARODOR;
using DRARODOR.Forms;
using DRARODOR.Controls;
using DRARODOR.Controls.Default;

namespace FLDWAV.Forms
{
    #region Using...
    using System;
    using System.Windows.Forms;
    using System.IO;
    using System.Globalization;
    using Draw.Core;
    using Draw.Other;
    using DrawControl;

    #endregion

    /// <summary>
    /// 모식도 Form class.
    /// </summary>
    class DiagramForm : BaseForm
    {
        #region Components Designer

        private System.ComponentModel.IContainer components;

        #endregion Components Designer
        #region Control
        
        private DRARODOR.Controls.Default.DefaultLabel DefaultLabel1;
        private DRARODOR.Controls.Default.DefaultButton button_Horizontal;
        private ComboBox comboBox;
        private ScrollView canvas;
        private DRARODOR.Controls.Default.DefaultButton button_Vertical;
        private DRARODOR.Controls.Default.DefaultButton button_Animation;
        private DRARODOR.Controls.Default.DefaultButton button_WF;

        /// <summary>
        /// Companion form that receives this form in its constructor. Its visibility follows
        /// Show/Hide, its z-order is adjusted on Activated/Deactivate, and its ButtonAreaClick is
        /// passed on through ButtonAreaClick.
        /// </summary>
        private DiagramSlideForm slideForm;
        #endregion

        #region Field

        /// <summary>
        /// Set only by the indexer setter through an "as" cast, so it is null when the assigned
        /// object is not a River. ShowGraph and DataBinding both read SectionSet.Count from it.
        /// </summary>
        private FLDWAV.Data.River river;
        
        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagramForm));
            this.DefaultLabel1 = new DRARODOR.Controls.Default.DefaultLabel();
            this.button_Horizontal = new DRARODOR.Controls.Default.DefaultButton();
            this.comboBox = new System.Windows.Forms.ComboBox();
            this.canvas = new DrawControl.ScrollView();
            this.button_Vertical = new DRARODOR.Controls.Default.DefaultButton();
            this.button_Animation = new DRARODOR.Controls.Default.DefaultButton();
            this.button_WF = new DRARODOR.Controls.Default.DefaultButton();
            this.SuspendLayout();
            // 
            // DefaultLabel1
            // 
            this.DefaultLabel1.AutoSize = true;
            this.DefaultLabel1.ForeColor = System.Drawing.Color.Sienna;
            this.DefaultLabel1.Location = new System.Drawing.Point(4, 6);
            this.DefaultLabel1.Name = "DefaultLabel1";
            this.DefaultLabel1.Size = new System.Drawing.Size(65, 12);
            this.DefaultLabel1.TabIndex = 14;
            this.DefaultLabel1.Text = "단면 번호 :";
            // 
            // button_Horizontal
            // 
            this.button_Horizontal.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Horizontal.Location = new System.Drawing.Point(2, 26);
            this.button_Horizontal.Name = "button_Horizontal";
            this.button_Horizontal.Size = new System.Drawing.Size(50, 20);
            this.button_Horizontal.TabIndex = 12;
            this.button_Horizontal.Text = "횡단도";
            this.button_Horizontal.Click += new System.EventHandler(this.button_Horizontal_Click);
            // 
            // comboBox
            // 
            this.comboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.HistoryList;
            this.comboBox.FormatString = "N0";
            this.comboBox.FormattingEnabled = true;
            this.comboBox.Location = new System.Drawing.Point(71, 3);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new System.Drawing.Size(68, 20);
            this.comboBox.TabIndex = 9;
            this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.comboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox_KeyPress);
            this.comboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox_KeyDown);
            // 
            // canvas
            // 
            this.canvas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.canvas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.canvas.FileName = null;
            this.canvas.Location = new System.Drawing.Point(4, 50);
            this.canvas.Name = "canvas";
            this.canvas.ReadOnly = true;
            this.canvas.Size = new System.Drawing.Size(212, 407);
            this.canvas.TabIndex = 10;
            this.canvas.ViewSize = new System.Drawing.Size(176, 112);
            this.canvas.ObjectClick += new Draw.Core.ObjectHandler(this.canvas_ObjectClick);
            // 
            // button_Vertical
            // 
            this.button_Vertical.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Vertical.Location = new System.Drawing.Point(51, 26);
            this.button_Vertical.Name = "button_Vertical";
            this.button_Vertical.Size = new System.Drawing.Size(50, 20);
            this.button_Vertical.TabIndex = 11;
            this.button_Vertical.Text = "종단도";
            this.button_Vertical.Click += new System.EventHandler(this.button_Vertical_Click);
            // 
            // button_Animation
            // 
            this.button_Animation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_Animation.Location = new System.Drawing.Point(100, 26);
            this.button_Animation.Name = "button_Animation";
            this.button_Animation.Size = new System.Drawing.Size(60, 20);
            this.button_Animation.TabIndex = 13;
            this.button_Animation.Text = "동적결과";
            this.button_Animation.Click += new System.EventHandler(this.button_Animation_Click);
            // 
            // button_WF
            // 
            this.button_WF.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_WF.Location = new System.Drawing.Point(159, 26);
            this.button_WF.Name = "button_WF";
            this.button_WF.Size = new System.Drawing.Size(60, 20);
            this.button_WF.TabIndex = 15;
            this.button_WF.Text = "수위유량";
            this.button_WF.Click += new System.EventHandler(this.button_WF_Click);
            // 
            // DiagramForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 461);
            this.Controls.Add(this.button_WF);
            this.Controls.Add(this.DefaultLabel1);
            this.Controls.Add(this.button_Horizontal);
            this.Controls.Add(this.comboBox);
            this.Controls.Add(this.canvas);
            this.Controls.Add(this.button_Vertical);
            this.Controls.Add(this.button_Animation);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DiagramForm";
            this.Text = "모식도";
            this.Deactivate += new System.EventHandler(this.DiagramFor_Deactivate);
            this.Activated += new System.EventHandler(this.DiagramFor_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Event

        /// <summary>
        /// 캔버스 마우스 이벤트 핸들러를 외부에 전달.
        /// 캔버스에서 클릭되는 객체에 따라 이벤트를 수행.
        /// </summary>
        public event ObjectHandler CanvasMouseClick;

        /// <summary>
        /// 종단도 아이콘이 클릭되면 ShowVertical event을 발생시킨다.
        /// </summary>
        public event EventHandler ShowVertical;

        /// <summary>
        /// 영역도 아이콘이 클릭되면 ButtonAreaClick event을 발생시킨다.
        /// </summary>
        public event EventHandler ButtonAreaClick;
        #endregion

        #region DiagramForm constructor
        /// <summary>
        /// 모식도 생성자.
        /// </summary>
        public DiagramForm() : base()
        {
            this.InitializeComponent();

            // Created after InitializeComponent, so the area-click handler is hooked before the
            // slide form is shown. The slide form is displayed here, before this form itself is
            // shown.
            this.slideForm = new DiagramSlideForm(this);
            this.slideForm.ButtonAreaClick += new EventHandler(this.button_Area_Click);
            this.slideForm.Show();
        }

        #endregion

        #region ComboBox
        /// <summary>
        /// 콤보박스 선택 인덱스가 바뀌면 그래프를 그린다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // SelectedIndex is zero-based while section numbers start at 1, so item index 0
                // requests section 1.
                this.ShowGraph(this.comboBox.SelectedIndex + 1);
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        /// <summary>
        /// ComboBox 키를 입력하면 KeyDown Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int sectionNumber;
                // int.TryParse with default integer styles rejects decimal and group separators,
                // so text such as "1,2" is ignored. A valid number is used as typed, and the combo
                // box selection is not changed.
                if (int.TryParse(this.comboBox.Text, out sectionNumber))
                {
                    this.ShowGraph(sectionNumber);
                }
            }
        }

        /// <summary>
        /// 콤보박스 키입력 제한.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;

            string ds = nfi.NumberDecimalSeparator;
            string gs = nfi.NumberGroupSeparator;
            string ns = nfi.NegativeSign;
            string tc = e.KeyChar.ToString();

            //number, KeyScan.Seperator, KeyScan.Delete, KeyScan.Back, KeyScan.Ctrl+c, Ctrl+v
            if (!char.IsDigit(e.KeyChar) && !tc.Equals(ds) && !tc.Equals(gs) && !tc.Equals(ns) && e.KeyChar != 8
                && (Control.ModifierKeys & (Keys.Control | Keys.Alt)) == 0)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region ShowGraph
        /// <summary>
        /// 횡단도 그래프 Show.
        /// </summary>
        /// <param name="sectionNumber">section number</param>
        private void ShowGraph(int sectionNumber)
        {
            try
            {
                int lastCount = this.river.SectionSet.Count;
                // A number above the section count resets the selection to the first item and
                // raises nothing. With 12 sections, entering 15 sets index 0, which triggers
                // SelectedIndexChanged and shows section 1, but only if the index was not already
                // 0.
                if (sectionNumber > lastCount)
                {
                    if (this.comboBox.Items.Count > 0)
                    {
                        this.comboBox.SelectedIndex = 0;
                    }
                    return;
                }

                Channel channel = new Channel();
                channel.Tag = sectionNumber;

                // The canvas click is imitated with a left-button MouseEventArgs at (0,0). The
                // combo box is passed as sender rather than the canvas.
                ObjectEventArgs e = new ObjectEventArgs(channel, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));

                // 단면횡단도 그래프 show
                if (this.CanvasMouseClick != null)
                {
                    this.CanvasMouseClick(this.comboBox, e);
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }
        #endregion

        #region ObjectClick
        /// <summary>
        /// 캔버스에서 클릭되는 객체별 이벤트를 외부에 전달.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void canvas_ObjectClick(object sender, ObjectEventArgs e)
        {
            if (this.CanvasMouseClick != null)
            {
                // Real canvas clicks are passed on unchanged, with the canvas as sender.
                this.CanvasMouseClick(sender, e);
            }
        }

        /// <summary>
        /// 횡단도 아이콘 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Horizontal_Click(object sender, EventArgs e)
        {
            try
            {
                Channel channel = new Channel();
                // Same request as ShowGraph for the current selection, but without the range check
                // against the section count.
                channel.Tag = this.comboBox.SelectedIndex + 1;

                ObjectEventArgs args = new ObjectEventArgs(channel, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));

                if (this.CanvasMouseClick != null)
                {
                    this.CanvasMouseClick(this.comboBox, args);
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        /// <summary>
        /// 종단도 아이콘 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Vertical_Click(object sender, EventArgs e)
        {
            if (this.ShowVertical != null)
            {
                // Raised with this form as sender and the button's own event args.
                this.ShowVertical(this, e);
            }
        }

        /// <summary>
        /// 동적결과 아이콘 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Animation_Click(object sender, EventArgs e)
        {
            try
            {
                Channel drawObject = new Channel();
                drawObject.Tag = this.comboBox.SelectedIndex + 1;
                
                // Right button is the only difference from the left-button cross-section request
                // built in button_Horizontal_Click.
                ObjectEventArgs args = new ObjectEventArgs(drawObject, new MouseEventArgs(MouseButtons.Right, 0, 0, 0, 0));
                if (this.CanvasMouseClick != null)
                {
                    this.CanvasMouseClick(this.comboBox, args);
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        /// <summary>
        /// 수위유량 아이콘 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_WF_Click(object sender, EventArgs e)
        {
            try
            {
                Channel channel = new Channel();
                channel.Tag = this.comboBox.SelectedIndex + 1;

                // Middle button is the only difference from the cross-section and animation
                // requests.
                ObjectEventArgs args = new ObjectEventArgs(channel, new MouseEventArgs(MouseButtons.Middle, 0, 0, 0, 0));

                if (this.CanvasMouseClick != null)
                {
                    this.CanvasMouseClick(this.comboBox, args);
                }
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
        }

        /// <summary>
        /// 영역도 아이콘 클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Area_Click(object sender, EventArgs e)
        {
            if (this.ButtonAreaClick != null)
            {
                // Keeps the slide form as sender, because this handler is attached to the slide
                // form's event rather than to a control on this form.
                this.ButtonAreaClick(sender, e);
            }
        }

        /// <summary>
        /// 모식도 화면을 활성.
        /// </summary>
        public new void Show()
        {
            // "new" hides the base method rather than overriding it. Calls made through a BaseForm
            // or Form reference therefore skip the slide form.
            base.Show();
            this.slideForm.Show();
        }

        /// <summary>
        /// 모식도 화면을 비활성.
        /// </summary>
        public new void Hide()
        {
            base.Hide();
            this.slideForm.Hide();

        }

        /// <summary>
        /// Set after the first Activated call so the z-order change runs once per activation.
        /// DiagramFor_Deactivate clears it, so the next activation raises the slide form again.
        /// </summary>
        private bool isActived;

        /// <summary>
        /// 윈도우 Activated event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagramFor_Activated(object sender, System.EventArgs e)
        {
            if (!this.isActived)
            {
                // Insert-after handle 0 (HWND_TOP) with unchanged position and size moves the
                // slide form to the top of the z-order. SWP_NOACTIVATE keeps focus on this form.
                DRARODOR.Win32.SetWindowPos(this.slideForm.Handle, 0, this.slideForm.Left, this.slideForm.Top, this.slideForm.Width,
                    this.slideForm.Height, DRARODOR.Win32.SWP.SWP_NOACTIVATE);
                this.isActived = true;
            }
        }

        /// <summary>
        /// 윈도우 Deactivated event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DiagramFor_Deactivate(object sender, System.EventArgs e)
        {
            // The z-order call is made only while the slide form's window exists.
            if (this.slideForm.Created)
            {
                // HWND_NOTOPMOST
                DRARODOR.Win32.SetWindowPos(this.slideForm.Handle, -2, this.slideForm.Left, this.slideForm.Top, this.slideForm.Width,
                  this.slideForm.Height, DRARODOR.Win32.SWP.SWP_NOACTIVATE);
                this.isActived = false;
            }
        }
        #endregion

        #region DataBinding
        /// <summary>
        /// 콤보박스와 데이터바인딩.
        /// </summary>
        private void DataBinding()
        {
            // The handler is detached so that Clear and SelectedIndex = 0 do not issue a section
            // request during rebinding. The finally block reattaches it even when binding throws.
            this.comboBox.SelectedIndexChanged -= new EventHandler(this.comboBox_SelectedIndexChanged);
            try
            {
                this.comboBox.BeginUpdate();
                this.comboBox.Items.Clear();
                for (int i = 0; i < this.river.SectionSet.Count; i++)
                {
                    // Items are the strings "1" to "n", so item index i corresponds to section i +
                    // 1.
                    this.comboBox.Items.Add((i + 1).ToString());
                }

                // With zero sections this assignment throws. The exception is caught and passed to
                // TraceWriter, the same as a null river.
                this.comboBox.SelectedIndex = 0;
                this.comboBox.EndUpdate();
            }
            catch (Exception ex)
            {
                this.TraceWriter(ex);
            }
            finally
            {
                this.comboBox.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// File code
        /// </summary>
        public string FileCode
        {
            set
            {
                try
                {
                    this.SuspendLayout();
                    // Write-only property that maps a code to a fixed folder and extension. For
                    // example, a value of X yields C:\COSFIM\GUI\Diagram\X.doml.
                    string filename = string.Format("{0}{1}.doml", "C:\\COSFIM\\GUI\\Diagram\\", value);

                    if (!File.Exists(filename))
                    {
                        DRARODOR.Util.InfoMessage("모식도 파일이 존재하지 않습니다.");
                        // A return inside the try block still runs the finally block, so layout is
                        // always resumed. The canvas keeps its previous file in this case.
                        return;
                    }
                    
                    this.canvas.FileName = filename;

                    this.Refresh();
                }
                catch (Exception ex)
                {
                    this.TraceWriter(ex);
                }
                finally
                {
                    this.ResumeLayout(true);
                }
            }
        }

        public override DRARODOR.Data.IDataObject this[int index]
        {
            set
            {
                // The value is stored in the base indexer first, then cast to River. The combo box
                // is then rebound, which resets the selection to section 1 without raising a
                // section request.
                base[index] = value;
                this.river = value as FLDWAV.Data.River;
                this.DataBinding();
            }
            get
            {
                return base[index];
            }
        }

        #endregion Properties
    }
}
