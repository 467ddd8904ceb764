/*
 * Supplies button and window pictures embedded as manifest resources next to this class. Each
 * property builds a new Bitmap or Icon from the resource named after it, with .png or .ico added,
 * every time it is read.
 */
using System.Drawing;

namespace FLDWAV.Core.Properties
{
    /// <summary>
    /// 수리모형 화면의 단추와 창 그림 (어셈블리에 포함된 Properties/*.png, *.ico). 그림은 빈 자리 표시 그림입니다.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// This Bitmap constructor, like the Icon constructor below, looks up the name in the
        /// type's assembly with the type's namespace put in front. The resource must therefore be
        /// embedded under FLDWAV.Core.Properties. Each call returns a new object that the caller
        /// owns.
        /// </summary>
        private static Bitmap GetImage(string name)
        {
            return new Bitmap(typeof(Resources), name + ".png");
        }

        private static Icon GetIcon(string name)
        {
            return new Icon(typeof(Resources), name + ".ico");
        }

        internal static Bitmap delete { get { return GetImage("delete"); } }
        internal static Bitmap expand { get { return GetImage("expand"); } }
        internal static Bitmap help { get { return GetImage("help"); } }
        internal static Bitmap open { get { return GetImage("open"); } }
        internal static Bitmap properties { get { return GetImage("properties"); } }
        internal static Bitmap save { get { return GetImage("save"); } }
        internal static Bitmap fldwav { get { return GetImage("fldwav"); } }
        internal static Bitmap graph { get { return GetImage("graph"); } }
        internal static Icon graph1 { get { return GetIcon("graph1"); } }
        internal static Bitmap map { get { return GetImage("map"); } }
        internal static Bitmap table { get { return GetImage("table"); } }
        internal static Icon Info { get { return GetIcon("Info"); } }
        internal static Icon internalweir { get { return GetIcon("internalweir"); } }
    }
}
