/*
 * Exposes images and icons embedded in the assembly as static properties. Each property passes a
 * bare name to one of two helpers, which appends the .png or .ico extension and loads the resource
 * relative to the Resources type, so the embedded resource must carry the same name the property
 * passes. Nothing is cached: every read builds a new Bitmap or Icon, so two reads return separate
 * objects and the caller owns and disposes each one.
 */
using System.Drawing;

namespace COSFIM.Forms.Properties
{
    /// <summary>
    /// 폼의 단추 이미지와 아이콘 (어셈블리에 포함된 Properties/*.png, *.ico)
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Loads the embedded PNG with this name; the Bitmap(Type, string) constructor looks the
        /// resource up in the Resources type's assembly under that type's namespace, so a name that
        /// is not embedded fails here instead of returning null.
        /// </summary>
        private static Bitmap GetImage(string name)
        {
            return new Bitmap(typeof(Resources), name + ".png");
        }

        /// <summary>
        /// Same lookup as GetImage, but for .ico resources; each call returns a new Icon.
        /// </summary>
        private static Icon GetIcon(string name)
        {
            return new Icon(typeof(Resources), name + ".ico");
        }

        /// <summary>
        /// Every property below reads the resource again, so a caller that reads one on every
        /// repaint creates a new bitmap each time.
        /// </summary>
        internal static Bitmap Cosfim { get { return GetImage("Cosfim"); } }
        internal static Bitmap apply { get { return GetImage("apply"); } }
        internal static Bitmap auto { get { return GetImage("auto"); } }
        internal static Bitmap db { get { return GetImage("db"); } }
        internal static Bitmap delete { get { return GetImage("delete"); } }
        internal static Bitmap excel { get { return GetImage("excel"); } }
        internal static Bitmap expand { get { return GetImage("expand"); } }
        internal static Bitmap graph { get { return GetImage("graph"); } }
        internal static Bitmap help { get { return GetImage("help"); } }
        internal static Bitmap laba { get { return GetImage("laba"); } }
        internal static Bitmap manual { get { return GetImage("manual"); } }
        internal static Bitmap map { get { return GetImage("map"); } }
        internal static Bitmap new1 { get { return GetImage("new1"); } }
        internal static Bitmap open { get { return GetImage("open"); } }
        internal static Bitmap properties { get { return GetImage("properties"); } }
        internal static Bitmap run { get { return GetImage("run"); } }
        internal static Bitmap save { get { return GetImage("save"); } }
        internal static Bitmap special { get { return GetImage("special"); } }
        internal static Bitmap table { get { return GetImage("table"); } }
        internal static Bitmap undo { get { return GetImage("undo"); } }
        internal static Bitmap windows { get { return GetImage("windows"); } }
        internal static Bitmap zoom { get { return GetImage("zoom"); } }
        internal static Bitmap 댐_01 { get { return GetImage("댐_01"); } }
        internal static Bitmap 토양 { get { return GetImage("토양"); } }
        internal static Bitmap 교량1 { get { return GetImage("교량1"); } }

        internal static Icon Info { get { return GetIcon("Info"); } }
        internal static Icon baseflow1 { get { return GetIcon("baseflow1"); } }
        internal static Icon connection { get { return GetIcon("connection"); } }
        internal static Icon db1 { get { return GetIcon("db1"); } }
        internal static Icon diagram1 { get { return GetIcon("diagram1"); } }
        internal static Icon discharge { get { return GetIcon("discharge"); } }
        internal static Icon graph1 { get { return GetIcon("graph1"); } }
        internal static Icon properties1 { get { return GetIcon("properties1"); } }
        internal static Icon watergate1 { get { return GetIcon("watergate1"); } }
        internal static Icon zoom1 { get { return GetIcon("zoom1"); } }
    }
}
