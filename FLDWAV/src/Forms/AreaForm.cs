using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DRARODOR.Forms;

namespace FLDWAV.Forms
{
    /// <summary>
    /// 유역도 창: C:\COSFIM\GUI\Map\{FileCode}.jpg (서버에서 받는 이름) 를 보여 주고,
    /// 없으면 설치 트리에 있는 {FileCode}.png 를 보여 준다.
    /// </summary>
    internal class AreaForm : BaseForm
    {
        /// <summary>
        /// 유역도 파일이 있는 폴더입니다.
        /// </summary>
        public const string MAP_PATH = @"C:\COSFIM\GUI\Map\";

        private PictureBox pictureBox;

        /// <summary>
        /// 유역도 창을 만듭니다.
        /// </summary>
        public AreaForm()
        {
            this.pictureBox = new PictureBox();
            this.pictureBox.Dock = DockStyle.Fill;
            this.pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.ClientSize = new Size(600, 500);
            this.Name = "AreaForm";
            this.Text = "유역도";
            this.Controls.Add(this.pictureBox);
        }

        /// <summary>
        /// 보여 줄 수계의 파일코드. 유역도 파일이 없으면 그림을 비운다.
        /// </summary>
        public string FileCode
        {
            set
            {
                try
                {
                    Image old = this.pictureBox.Image;
                    this.pictureBox.Image = null;
                    if (old != null) old.Dispose();

                    string path = MAP_PATH + value + ".jpg";
                    if (!File.Exists(path)) path = MAP_PATH + value + ".png";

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
                    this.TraceWriter(ex);
                }
            }
        }
    }
}
