/*
 * Shows a read-only diagram canvas loaded from a .doml file chosen through FileCode, paired with a
 * DiagramSlideForm that the constructor creates and shows. Clicks on canvas objects and on the
 * slide form's button area are relayed to subscribers through CanvasMouseClick and
 * ButtonAreaClick. Activating and deactivating this form repositions the slide form's window
 * through Win32.SetWindowPos, and isActived keeps the activation call from repeating until the
 * next deactivation.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Steema.TeeChart;
using Steema.TeeChart.Styles;

using Draw.Core;

using DRARODOR.Forms;
using System.Drawing;
using DRARODOR;
using DRARODOR.Data;
using Exception = System.Exception;

namespace COSFIM.Forms
{
    /// <summary>
    /// Callback signature that reports a sender together with an int index.
    /// </summary>
    delegate void ComboBoxSelectIndexChangedHandler(object sender, int index);
}

namespace COSFIM.Forms.Sub
{
    class DiagramForm : BaseForm, IFileCode
    {
        #region "+ define（Event, delegate）"
        public event EventHandler ButtonAreaClick;

        public event ObjectHandler CanvasMouseClick;
        #endregion

        /// <summary>
        /// Companion form created with this form as its argument; its window ordering follows this
        /// form's activation.
        /// </summary>
        private DiagramSlideForm slideForm;
        private bool isActived;

        public DiagramForm()
        {
            try
            {
                InitializeComponent();
				
                // The slide form is shown right away, and its button area clicks are forwarded
                // through button_Area_Click.
                this.slideForm = new DiagramSlideForm(this);
                this.slideForm.ButtonAreaClick += new EventHandler(button_Area_Click);
                this.slideForm.Show();

                this.Icon = Properties.Resources.diagram1;
            }
            catch(Exception e)
            { TraceWriter(e);}
        }
        
        /// <summary>
        /// [ 기 능 ] DrawObject Connect Info
        /// [ 인 자 ] sender - DrawCanvas Object
        ///             e - Click 한 DrawObject Object
        /// [ 반 환 ] 없음
        /// </summary>
        private void scrollCanvas_CanvasMouseClick(object sender, ObjectEventArgs e)
        {
            try
            {
                // Raising is skipped when no handler is subscribed; exceptions thrown by handlers
                // are caught and traced here.
                if(this.CanvasMouseClick != null) 
                { this.CanvasMouseClick(sender, e);}
            }
            catch(Exception ex)
            { TraceWriter(ex);}
        }

        private void button_Area_Click(object sender, EventArgs e)
        {
            try
            {
                if(this.ButtonAreaClick != null)
                { ButtonAreaClick(sender, e);}
            }
            catch(Exception ex)
            { TraceWriter(ex);}
        }

        public string FileCode
        {
            set
            {
                try
                {
                    this.SuspendLayout();
                    // The code is appended to a fixed folder with a .doml extension, so code X
                    // gives C:\COSFIM\GUI\Diagram\X.doml.
                    string fileName = string.Format("{0}{1}.doml", "C:\\COSFIM\\GUI\\Diagram\\", value);

                    // A missing file only shows an info message; the early return still runs the
                    // finally block, so layout resumes.
                    if(!File.Exists(fileName))
                    {
                        Util.InfoMessage("모식도 파일이 존재하지 않습니다.");
                        return ;
                    }

                    this.scrollCanvas1.FileName = fileName;
                    base.Refresh();
                }
                catch(Exception e)
                { this.TraceWriter(e);}
                finally
                { this.ResumeLayout(true);}
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            try
            {
                // isActived limits the slide-form call to once per activation; OnDeactivate clears
                // it again.
                if(!this.isActived)
                {
                    Win32.SetWindowPos(this.slideForm.Handle, 0, this.slideForm.Left, this.slideForm.Top, this.slideForm.Width, this.slideForm.Height, 0x10);
                    this.isActived = true;
                }
            }
            catch(Exception ex)
            { TraceWriter(ex);}
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
			
            try
            {
                // The call and the flag reset run only after the slide form's window has been
                // created.
                if(this.slideForm.Created)
                {
                    Win32.SetWindowPos(this.slideForm.Handle, -2, this.slideForm.Left, this.slideForm.Top, this.slideForm.Width, this.slideForm.Height, 0x10);
                    this.isActived = false;
                }
            }
            catch(Exception ex)
            { TraceWriter(ex);}
        }

        #region "+ CODES（Windows 폼 디자이너에서 생성된 코드）"
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip;
        private DrawControl.ScrollView scrollCanvas1;

        protected override void Dispose( bool disposing )
        {
            if(disposing && components != null)
            { components.Dispose(); }
            base.Dispose(disposing);
        }
		
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.scrollCanvas1 = new DrawControl.ScrollView();
            this.SuspendLayout();
            // 
            // scrollCanvas1
            // 
            this.scrollCanvas1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(250)))));
            this.scrollCanvas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollCanvas1.FileName = null;
            this.scrollCanvas1.Location = new System.Drawing.Point(0, 0);
            this.scrollCanvas1.Name = "scrollCanvas1";
            this.scrollCanvas1.ReadOnly = true;
            this.scrollCanvas1.Size = new System.Drawing.Size(212, 382);
            this.scrollCanvas1.TabIndex = 1;
            this.scrollCanvas1.ViewSize = new System.Drawing.Size(200, 232);
            this.scrollCanvas1.ObjectClick += new Draw.Core.ObjectHandler(this.scrollCanvas_CanvasMouseClick);
            // 
            // DiagramForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(212, 382);
            this.Controls.Add(this.scrollCanvas1);
            this.Name = "DiagramForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "모식도";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
