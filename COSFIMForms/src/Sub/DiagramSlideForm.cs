/*
 * Shows a borderless panel whose visible area is just the map button, pinned to the right edge of
 * its owner form. The owner constructor subscribes to the owner's move, size and activation events
 * so the panel follows the owner, and to its Disposed event so the panel is disposed with it. A
 * click on the button is forwarded to ButtonAreaClick subscribers. Every exception in these
 * handlers is passed to TraceWriter instead of being thrown.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace COSFIM.Forms.Sub
{
    using DRARODOR.Forms;
    
    /// <summary>
    /// 유역도 화면을 토글형태로 보여주기 위한 화면
    /// </summary>
    internal partial class DiagramSlideForm : BaseForm
    {
        #region Event Handlers

        /// <summary>
        /// Backing delegate for ButtonAreaClick; it stays null while nobody subscribes.
        /// </summary>
        EventHandler _eventHandler_Button_Area;
        /// <summary>
        /// Area Button 클릭 시, 발생하는 이벤트
        /// </summary>
        public event EventHandler ButtonAreaClick
        {
            add { _eventHandler_Button_Area += value; }
            remove { _eventHandler_Button_Area -= value; }
        }

        #endregion

        #region Constructors & Destructor

        /// <summary>
        /// Does not attach to an owner or clip the region, so the full client area shows.
        /// </summary>
        public DiagramSlideForm()
        {
            InitializeComponent();
        }

        public DiagramSlideForm(Form poOwner)
        {
            try
            {
                this.Owner = poOwner;
                poOwner.SizeChanged += new EventHandler(ParentFormMove);
                poOwner.LocationChanged += new EventHandler(ParentFormMove);
                poOwner.Move += new EventHandler(ParentFormMove);
                poOwner.Activated += new EventHandler(ParentFormMove);
                poOwner.Disposed += new EventHandler(ParentDisposed);
                
                InitializeComponent();

                // The button sits at (1,0) with size 77x30, so a 78x30 rectangle from the origin
                // covers it; the rest of the 303x129 client area is cut away.
                Rectangle loRect = new Rectangle(0, 0, button_Area.Width + 1, button_Area.Height);

                GraphicsPath loPath = new GraphicsPath();
                loPath.AddRectangle(loRect);
                Region = new Region(loPath);
            }
            catch (Exception ex)
            {
                // An exception here is only traced, so the form may be left without a region or
                // without its owner subscriptions.
                TraceWriter(ex);
            }
        }

        #endregion

        #region Case Event Hander

        void button_Area_Click(object sender, EventArgs e)
        {
            try
            {
                // Checked because raising an event with no subscribers would call a null delegate.
                if (_eventHandler_Button_Area != null)
                    _eventHandler_Button_Area(sender, e);
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        #endregion

        #region Parent Event Hander

        void ParentFormMove(object sender, EventArgs e)
        {
            try
            {
                Form loParent = sender as System.Windows.Forms.Form;
                // An owner at (100,50) that is 800 wide puts this panel at (900,50).
                this.Location = new Point(loParent.Location.X + loParent.Size.Width, loParent.Location.Y);
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        void ParentDisposed(object sender, EventArgs e)
        {
            try
            {
                this.Dispose();
            }
            catch (Exception ex)
            {
                TraceWriter(ex);
            }
        }

        #endregion
    }
}
