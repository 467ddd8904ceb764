/*
 * Shows the basin map image for a file code in a zoomed picture box, and swaps the image whenever
 * FileCode is set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DRARODOR.Forms;

namespace COSFIM.Forms.Sub
{
    /// <summary>
    /// 유역도 창: C:\COSFIM\GUI\Map\{FileCode}.png 를 보여준다.
    /// </summary>
    internal class AreaForm : BaseForm
    {
        private PictureBox pictureBox;

        public AreaForm()
        {
            this.pictureBox = new PictureBox();
            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.ClientSize = new Size(600, 500);
            this.Text = "유역도";
            this.Controls.Add(this.pictureBox);
        }

        /// <summary>
        /// 보여줄 유역의 파일코드. 유역도 파일이 없으면 그림을 비운다.
        /// </summary>
        public string FileCode
        {
            set
            {
                try
                {
                    string path = @"C:\COSFIM\GUI\Map\" + value + ".png";
                    // The old image is detached from the picture box before it is disposed, so the
                    // control never holds a disposed image; if the map file is missing the box
                    // stays empty but the title still changes.
                    Image old = this.pictureBox.Image;
                    this.pictureBox.Image = null;
                    if (old != null) old.Dispose();

                    if (File.Exists(path))
                    {
                        // 파일을 잠그지 않도록 복사본을 만든다.
                        using (Image image = Image.FromFile(path))
                        {
                            this.pictureBox.Image = new Bitmap(image);
                        }
                    }
                    this.Text = "유역도 - " + value;
                }
                catch (Exception ex)
                {
                    // Errors such as an unreadable image file are logged and not rethrown, so the
                    // form keeps whatever state it had reached.
                    this.TraceWriter(ex);
                }
            }
        }
    }
}
