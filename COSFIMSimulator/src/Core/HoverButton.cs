/*
 * Adds three swappable images to the auto-repeat button: the enter image shows at rest and after
 * release, the hover image while the pointer is over it, and the down image while pressed. Each
 * mouse override calls the base first, so the repeat thread still starts and stops, and then sets
 * Image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace COSFIMSimulator.Core
{
    class HoverButton : FireButton
    {
        private Image enter;
        private Image hover;
        private Image down;

        /// <summary>
        /// With this constructor all three images start null, so mouse events set Image to null
        /// until the properties are assigned.
        /// </summary>
        public HoverButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderColor = Color.White;
        }

        public HoverButton(Image enter, Image hover, Image down)
            : this()
        {
            this.enter = enter;
            this.hover = hover;
            this.down = down;
            // Only the starting picture is set here; the properties below change the fields and
            // leave the shown Image as it is until the next mouse event.
            Image = this.enter;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.Image = hover;
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.Image = enter;
        }

        #region Override Methods
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            Image = down;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            Image = enter;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Assigning a new image does not repaint; it is picked up by the next enter, leave, down
        /// or up event that selects it.
        /// </summary>
        public Image EnterImage
        {
            get
            {
                return enter;
            }
            set
            {
                enter = value;
            }
        }
        public Image HoverImage
        {
            get
            {
                return hover;
            }
            set
            {
                hover = value;
            }
        }
        public Image DownImage
        {
            get
            {
                return down;
            }
            set
            {
                down = value;
            }
        }
        #endregion
    }
}
