/*
 * Composes one radar frame onto a given image. Each DrawObject's spots are drawn into an
 * off-screen bitmap smaller than the target, and that bitmap is run through a jitter filter. The
 * result is drawn onto the image 15 pixels down, with black made transparent and alpha scaled to
 * 0.7, and the timestamp is stamped in a white box at the top. Region outlines from a PathList are
 * then drawn over it, with names only when requested. The constructor shifts every loaded path
 * down 15 pixels so the outlines line up with that same offset.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using EvmeNia.Core;
using PathData = EvmeNia.Core.PathData;
using DRARODOR.ImageProcess;
using DRARODOR.ImageProcess.Filters;
using DRARODOR.ImageProcess.Base;
using EvmeNia.Data;
using EvmeNia.Data.Query;

namespace Visual.Core.Data
{
    internal class DrawRadar
    {
        /// <summary>
        /// The font is shared by all instances and used only for the timestamp.
        /// </summary>
        static Font font = new Font("휴먼옛체", 11);

        /// <summary>
        /// DrawRadar 클래스의 새 인스턴스를 초기화합니다.
        /// 불러온 경로들을 아래로 15만큼 이동합니다.
        /// </summary>
        public DrawRadar()
        {
            Matrix transform = new Matrix();
            transform.Translate(0, 15);

            foreach (var item in pathList)
            {
                // The shift is applied once, when the instance is built, so each DrawRadar holds
                // its own already-shifted copy of the paths.
                item.Path.Transform(transform);
            }
        }

        public void Draw(DrawObjectList list, DateTime current, Image image, bool isDrawPoint)
        {
            if (list == null)
            {
                return;
            }

            // The spot bitmap is 36 pixels narrower and 15 pixels shorter than the target; for a
            // 600 by 500 image it is 564 by 485.
            Image spotImage = new Bitmap(image.Width - 36, image.Height - 15);

            using (Graphics g = Graphics.FromImage(spotImage))
            {
                BufferedGraphicsContext buffer = new BufferedGraphicsContext();
                BufferedGraphics bufferG = buffer.Allocate(g, new Rectangle(0, 0, spotImage.Width, spotImage.Height));

                foreach (DrawObject item in list)
                {
                    // Every spot is coloured through the shared static ColorDictionary.
                    item.DrawRadarSpot(bufferG.Graphics, DrawRadar.ColorDictionary);
                }
                // Render copies the buffered drawing onto the spot bitmap, and it must run before
                // the buffer is disposed.
                bufferG.Render(g);

                bufferG.Dispose();
                buffer.Dispose();
            }

            ///////////////////잔상 처리//////////////////////////////////////

            Bitmap temp = FilterFactory.CreateJitter().Apply(spotImage as Bitmap);
            // The filter returns a new bitmap, so the unfiltered one can be released here, and
            // temp is released at the end of the method.
            spotImage.Dispose();

            ///////////////////잔상 처리 끝////////////////////////////////////

            using (Graphics g = Graphics.FromImage(image))
            {
                Rectangle rect = new Rectangle(133, 2, 129, 13);
                g.FillRectangle(Brushes.White, rect);
                // The timestamp is drawn to the minute, inside a white box whose position is fixed
                // in image pixels.
                g.DrawString(current.ToString("yyyy.MM.dd.HH:mm"), font, Brushes.Black, rect.X + 6, rect.Y - 1);

                ImageAttributes imgageAttributes = new ImageAttributes();
                // Pixels left pure black in the spot image, which includes any area no spot
                // covered, become fully transparent when composited.
                imgageAttributes.SetColorKey(Color.Black, Color.Black, ColorAdjustType.Bitmap);

                // Only the alpha row is scaled, so colours keep their values while opacity drops
                // to 70%; an opaque pixel's alpha of 255 becomes about 178.
                float[][] colorMatrixElements = {
                                                 new float[] {1,  0,  0,  0,  0},        // red scaling factor 
                                                 new float[] {0,  1,  0,  0,  0},        // green scaling factor 
                                                 new float[] {0,  0,  1,  0,  0},        // blue scaling factor 
                                                 new float[] {0,  0,  0,0.7f,  0},       // alpha scaling factor 
                                                 new float[] {0,  0,  0,  0,  1}         // three translations 
                                               };

                ColorMatrix colorMatrix = new ColorMatrix(colorMatrixElements);

                // 	The matrix is set as one of the RecolorMap properties by setting the ImageAttributes object

                imgageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                // Drawn at y 15, the same offset the constructor applied to the paths, so spots
                // and outlines share one coordinate frame.
                g.DrawImage(temp, new Rectangle(0, 15, temp.Width, temp.Height), 0, 0, temp.Width, temp.Height, GraphicsUnit.Pixel, imgageAttributes);
                imgageAttributes.Dispose();
                // Outlines are drawn after the spots so they stay visible above them.
                DrawPoint(g, isDrawPoint);
            }
            temp.Dispose();
        }

        /// <summary>
        /// Outlines are always drawn dashed blue; isDrawPoint only controls whether each path's
        /// name is centred on a dark label.
        /// </summary>
        private void DrawPoint(Graphics g, bool isDrawPoint)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;

            foreach (PathData item in this.pathList)
            {
                this.pen.Color = System.Drawing.Color.Blue;
                this.pen.DashStyle = DashStyle.Dash;
                this.backBrush.Color = System.Drawing.Color.FromArgb(100, System.Drawing.Color.Black);

                g.DrawPath(this.pen, item.Path);

                if (isDrawPoint == true)
                {
                    Rectangle bound = Rectangle.Ceiling(item.Path.GetBounds());
                    Size size = Size.Ceiling(g.MeasureString(item.Name, Control.DefaultFont));

                    bound = new Rectangle(bound.X + (bound.Width / 2) - (size.Width / 2),
                                          bound.Y + (bound.Height / 2) - (size.Height / 2),
                                          size.Width,
                                          size.Height);

                    g.FillRectangle(this.backBrush, bound);
                    g.DrawString(item.Name, Control.DefaultFont, this.brush, bound);
                }

            }
        }

        /// <summary>
        /// One static dictionary serves every instance, so its cached brushes are shared.
        /// </summary>
        public static ColorDictionary ColorDictionary = new ColorDictionary();

        private PathList pathList = new PathList(Path.Combine(Application.StartupPath, "Data"));

        private Pen pen = new System.Drawing.Pen(System.Drawing.Color.Blue, 2);

        private SolidBrush brush = new SolidBrush(System.Drawing.Color.Yellow);

        private SolidBrush backBrush = new SolidBrush(System.Drawing.Color.Black);
    }
}
