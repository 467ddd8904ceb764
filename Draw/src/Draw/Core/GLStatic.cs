/*
 * Holds shared drawing resources that are created lazily: four 10-point fonts made on first
 * access, and one off-screen Graphics used only to measure text. It also has a helper that
 * outlines a rectangle with a dashed pen. The cached objects live in static fields and are reused
 * by every caller.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Draw.Core
{
    internal class GLStatic
    {
        private static Font gulim;
        private static Font dotum;
        private static Font batang;
        private static Font gungseo;

        private static Graphics graphics;

        /// <summary>
        /// 굴림체
        /// </summary>
        internal static Font GuLim
        {
            get
            {
                if (gulim == null)
                {
                    // Created on first access and then reused, so every caller shares this one
                    // Font instance.
                    gulim = new Font("굴림", 10);
                }

                return gulim;
            }
        }

        /// <summary>
        /// 돋움체
        /// </summary>
        internal static Font DotUm
        {
            get
            {
                if (dotum == null)
                {
                    dotum = new Font("돋움", 10);
                }

                return dotum;
            }
        }

        /// <summary>
        /// 바탕체
        /// </summary>
        internal static Font BaTang
        {
            get
            {
                if (batang == null)
                {
                    batang = new Font("바탕", 10);
                }

                return batang;
            }
        }

        /// <summary>
        /// 궁서체
        /// </summary>
        internal static Font GungSeo
        {
            get
            {
                if (gungseo == null)
                {
                    gungseo = new Font("궁서", 10);
                }

                return gungseo;
            }
        }

        internal static void DrawDashRectangle(Graphics g, Color color, Rectangle rect)
        {
            Pen p = new Pen(color);

            p.DashStyle = DashStyle.Dash;

            g.DrawRectangle(p, rect);

            p.Dispose();
        }

        internal static Size MeasureString(Font font, string text)
        {
            if (graphics == null)
            {
                // The bitmap only backs a Graphics used for measuring, so its 10 by 10 size does
                // not limit the measured text.
                Bitmap bmp = new Bitmap(10, 10);
                graphics = Graphics.FromImage(bmp);
            }

            // Size.Ceiling rounds each dimension up, so a measured 40.3 by 14.1 becomes 41 by 15.
            return Size.Ceiling(graphics.MeasureString(text, font));
        }
    }
}
