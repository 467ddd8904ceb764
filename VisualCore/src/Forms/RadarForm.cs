using System;
using System.Drawing;
using System.Windows.Forms;
using View = Visual.Core.Controls.View;
using Visual.Core.Data;

namespace Visual.Core.Forms
{
    /// <summary>
    /// 한 시간의 구름을 레이더 영상으로 그려 보여주는 창입니다.
    /// Tag에 View를 넣으면 그 View의 지점명 보기 설정을 따릅니다.
    /// </summary>
    internal class RadarForm : Form
    {
        private PictureBox pictureBox;

        public RadarForm()
        {
            this.pictureBox = new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize, Location = Point.Empty };
            this.AutoScroll = true;
            this.Controls.Add(this.pictureBox);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "레이더 영상";
        }

        /// <summary>
        /// 레이더 영상을 그립니다.
        /// </summary>
        /// <param name="list">그 시간의 도형 목록. null이면 바탕 이미지만 보입니다.</param>
        /// <param name="current">그 시간</param>
        public void Draw(DrawObjectList list, DateTime current)
        {
            View view = this.Tag as View;
            bool isDrawPoint = (view == null) ? true : view.IsDrawPoint;

            Image image = Properties.Resources.original.Clone() as Image;
            new DrawRadar().Draw(list, current, image, isDrawPoint);

            if (this.pictureBox.Image != null)
            {
                this.pictureBox.Image.Dispose();
            }

            this.pictureBox.Image = image;
            this.ClientSize = image.Size;
            this.Text = "레이더 영상 - " + current.ToString("yyyy-MM-dd HH시");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.pictureBox.Image != null)
            {
                this.pictureBox.Image.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
