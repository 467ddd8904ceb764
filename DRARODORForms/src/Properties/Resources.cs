/*
 * Loads the form button images from PNG files embedded in the assembly, and every property read
 * builds a new Bitmap that the caller then owns.
 */
using System.Drawing;

namespace DRARODOR.Forms.Properties
{
    /// <summary>
    /// 폼의 단추 이미지 (어셈블리에 포함된 Properties/*.png)
    /// </summary>
    internal static class Resources
    {
        private static Bitmap GetImage(string name)
        {
            // Looks up the embedded resource named by the namespace of Resources, then name, then
            // ".png".
            return new Bitmap(typeof(Resources), name + ".png");
        }

        internal static Bitmap open { get { return GetImage("open"); } }
        internal static Bitmap zoom { get { return GetImage("zoom"); } }
        internal static Bitmap save { get { return GetImage("save"); } }
        internal static Bitmap run { get { return GetImage("run"); } }
        internal static Bitmap delete { get { return GetImage("delete"); } }
    }
}
