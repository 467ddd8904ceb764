/*
 * A borderless form, kept out of the taskbar, that shows one image button and stays attached to
 * the right edge of its owner form. The owner-taking constructor subscribes to the owner's size,
 * location, move and activation events so that each one moves this form to the owner's top-right
 * corner. It also disposes this form when the owner is disposed. Its Region is clipped to the
 * button, and button clicks are raised again through ButtonAreaClick.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using DRARODOR.Forms;
using DRARODOR.Controls;

#endregion

namespace FLDWAV.Forms
{
    /// <summary>
    /// 지역도를 Slide할때 띄울 Form
    /// </summary>
    internal partial class DiagramSlideForm : BaseForm
    {
        public DiagramSlideForm()
        {
            this.InitializeComponent();
        }

        public DiagramSlideForm(Form poOwner)
            : this()
        {
            try
            {
                this.Owner = poOwner;

                //부모폼의 이벤트가 발생할 경우 연동하여 이동함
                poOwner.SizeChanged += new EventHandler(this.ParentFormMove);
                poOwner.LocationChanged += new EventHandler(this.ParentFormMove);
                poOwner.Move += new EventHandler(this.ParentFormMove);
                poOwner.Activated += new EventHandler(this.ParentFormMove);
                poOwner.Disposed += new EventHandler(this.ParentDisposed);

                //버튼의 크기 만큼만 Enable하도록 Region Setting
                Rectangle loRect = new Rectangle(0, 0, this.button_Area.Width, this.button_Area.Height);
                GraphicsPath loGraphicsPath = new GraphicsPath();
                loGraphicsPath.AddRectangle(loRect);
                // The designer places the button at (0,0) with size 77x30, so the 303x129 client
                // area is cut down to that 77x30 rectangle, and the rest is neither drawn nor
                // clickable.
                this.Region = new Region(loGraphicsPath);
            }
            catch (Exception ex)
            {
                // If setup fails, the form still exists but may lack the region or some owner
                // handlers; the failure is only logged.
                this.TraceWriter(ex);
            }
        }

        private void button_Area_Click(object sender, EventArgs e)
        {
            // Subscribers get the button as sender and empty event args; with no subscriber the
            // click does nothing.
            if (this.ButtonAreaClick != null)
                this.ButtonAreaClick(sender, EventArgs.Empty);
        }

        #region Private Method

        private void ParentFormMove(object sender, EventArgs e)
        {
            Form loForm = sender as Form;
            // Example: owner at (100,50) with width 800 puts this form at (900,50), top-aligned
            // and flush with the owner's right edge.
            this.Location = new Point(loForm.Location.X + loForm.Size.Width, loForm.Location.Y);
        }

        private void ParentDisposed(object sender, EventArgs e)
        {
            // Ties this form's lifetime to the owner's.
            this.Dispose(true);
        }

        #endregion

        #region Privat Event

        public event EventHandler ButtonAreaClick;

        #endregion
    }
}
