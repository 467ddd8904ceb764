using System.Drawing;

namespace COSFIM.Shared.Properties
{
    /// <summary>
    /// 로그인 창의 이미지 (어셈블리에 포함된 Properties/*.png)
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// 로그인 창 배경 (빈 흰색 그림)
        /// </summary>
        internal static Bitmap login
        {
            get { return new Bitmap(typeof(Resources), "login.png"); }
        }
    }
}
