/*
 * Shows a modal, top-most, maximized window whose background swaps between two resource images on
 * each 500 ms timer tick; flag records which image is up so each tick shows the other.
 */
using System;
using System.Windows.Forms;

namespace COSFIMSimulator.Forms
{
    partial class HackForm : Form
    {
        private bool flag = false;

        public HackForm()
        {
            this.InitializeComponent();

            this.BackgroundImage = COSFIMSimulator.Core.Properties.Resources.hack01;
        }

        public static void DoModal()
        {
            HackForm form = new HackForm();
            form.ShowDialog();
        }

        #region Private Methods
        private void timer_Tick(object sender, EventArgs e)
        {
            this.BackgroundImage = (flag) ? COSFIMSimulator.Core.Properties.Resources.hack01 : COSFIMSimulator.Core.Properties.Resources.hack02;
            flag = !flag;
        }
        #endregion
    }
}
