/*
 * Picks a horizontal or vertical static line; every other member is an alias equal to Horizontal
 * or Vertical.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing.Drawing2D;


namespace DRARODOR.Component
{
    public enum StaticLineMode
    {
        Horizontal,
        Vertical,
        Horizon = Horizontal,
        Left = Horizontal,
        LeftAxis = Horizontal,
        Local = Horizontal,
        Y = Horizontal,
        BeforeRestore_Beforebreak = Vertical
    }
}
