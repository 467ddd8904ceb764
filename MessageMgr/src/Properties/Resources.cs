/*
 * Serves the admin program's menu, button and login images as bitmaps loaded from PNG resources
 * embedded in the assembly.
 */
using System.Drawing;

namespace COSFIMSimulatorAdmin.Properties
{
    /// <summary>
    /// 관리자 프로그램의 메뉴·단추 그림과 로그인 배경 (어셈블리에 포함된 Properties/*.png). 그림은 빈 자리 표시 그림입니다.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap GetImage(string name)
        {
            // Loads the manifest resource scoped to the Resources type's namespace and named name
            // + ".png". Each property read builds a new Bitmap, so callers get a separate image
            // each time and must dispose it themselves.
            return new Bitmap(typeof(Resources), name + ".png");
        }

        internal static Bitmap senario { get { return GetImage("senario"); } }
        internal static Bitmap edit { get { return GetImage("edit"); } }
        internal static Bitmap mgr { get { return GetImage("mgr"); } }
        internal static Bitmap zoom { get { return GetImage("zoom"); } }
        internal static Bitmap map { get { return GetImage("map"); } }
        internal static Bitmap properties { get { return GetImage("properties"); } }
        internal static Bitmap message { get { return GetImage("message"); } }
        internal static Bitmap login { get { return GetImage("login"); } }
        internal static Bitmap _new { get { return GetImage("_new"); } }
        internal static Bitmap save { get { return GetImage("save"); } }
        internal static Bitmap open { get { return GetImage("open"); } }
    }
}
