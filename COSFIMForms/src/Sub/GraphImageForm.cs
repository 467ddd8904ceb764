/*
 * Displays one image scaled to fit the window; the image is set through the Image property.
 */
using System.Drawing;
using System.Windows.Forms;
using DRARODOR.Forms;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// 저장된 결과 그래프 이미지를 보여주는 창
    /// </summary>
    internal class GraphImageForm : BaseForm
    {
        private PictureBox pictureBox;

        public GraphImageForm()
        {
            this.pictureBox = new PictureBox();
            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.ClientSize = new Size(640, 480);
            this.Text = "그래프";
            this.Controls.Add(this.pictureBox);
        }

        /// <summary>
        /// 보여줄 이미지
        /// </summary>
        public Image Image
        {
            get { return this.pictureBox.Image; }
            // Setting stores the reference without disposing the previous image, so the caller
            // keeps ownership of every image it passes in.
            set { this.pictureBox.Image = value; }
        }
    }
}
