/*
 * A small slide-out form holding one image button. A click on the button is re-raised as this
 * form's ESP_Click event, with this form as sender and EventArgs.Empty as arguments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace COSFIM.Forms
{
    partial class ESPSlideForm : DRARODOR.Forms.SlideForm
    {
        public event EventHandler ESP_Click;

        public ESPSlideForm(Form poOwner)
            : base(poOwner, .1f)
        {
            InitializeComponent();

            this.SlideOffset = new Point(0, 115);
        }

        protected virtual void OnESPClick(EventArgs e)
        {
            if (ESP_Click != null)
            {
                ESP_Click(this, e);
            }
        }

        private void button_ESP_Click(object sender, EventArgs e)
        {
            OnESPClick(EventArgs.Empty);
        }
    }
}
