/*
 * Draws a one-pixel black line between the center points of two drawn objects, disposing the pen
 * after the single DrawLine call.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Draw.Core
{
	/// <summary>
	/// Summary description for Connector.
	/// </summary>
    internal class Connector
    {
        #region function
        internal static void Draw(Graphics g, DrawObject start, DrawObject end)
        {
            Pen pen = new Pen(Color.Black, 1f);
            g.DrawLine(pen, start.CenterPoint, end.CenterPoint);
            pen.Dispose();
        }
        #endregion
    }
}
