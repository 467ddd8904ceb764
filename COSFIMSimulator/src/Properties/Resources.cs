using System.Drawing;
using System.IO;

namespace COSFIMSimulator.Core.Properties
{
    /// <summary>
    /// 시뮬레이터의 그림과 MDB 서식 (어셈블리에 포함된 Properties/*.png, admin.mdb)
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// 로그인 창 배경
        /// </summary>
        internal static Bitmap login
        {
            get { return Image("login.png"); }
        }

        /// <summary>
        /// 의사결정 단추의 그림
        /// </summary>
        internal static Bitmap db
        {
            get { return Image("db.png"); }
        }

        /// <summary>
        /// 배율 올림 단추 (보통, 마우스 위, 누름)
        /// </summary>
        internal static Bitmap up_btn_a
        {
            get { return Image("up_btn_a.png"); }
        }

        internal static Bitmap up_btn_b
        {
            get { return Image("up_btn_b.png"); }
        }

        internal static Bitmap up_btn_c
        {
            get { return Image("up_btn_c.png"); }
        }

        /// <summary>
        /// 배율 내림 단추 (보통, 마우스 위, 누름)
        /// </summary>
        internal static Bitmap down_btn_a
        {
            get { return Image("down_btn_a.png"); }
        }

        internal static Bitmap down_btn_b
        {
            get { return Image("down_btn_b.png"); }
        }

        internal static Bitmap down_btn_c
        {
            get { return Image("down_btn_c.png"); }
        }

        /// <summary>
        /// "Server Down" 화면의 두 그림 (번갈아 깜빡임)
        /// </summary>
        internal static Bitmap hack01
        {
            get { return Image("hack01.png"); }
        }

        internal static Bitmap hack02
        {
            get { return Image("hack02.png"); }
        }

        /// <summary>
        /// 개별연습용 MDB 서식 파일 (읽을 때마다 새 배열). 서식이 포함되지 않았으면 빈 배열.
        /// </summary>
        internal static byte[] admin
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream(typeof(Resources).Namespace + ".admin.mdb"))
                {
                    if (stream == null)
                        return new byte[0];
                    byte[] data = new byte[stream.Length];
                    stream.Read(data, 0, data.Length);
                    return data;
                }
            }
        }

        private static Bitmap Image(string name)
        {
            return new Bitmap(typeof(Resources), name);
        }
    }
}
