// Stand-in for the designer-generated Visual.Core.Properties.Resources (Resources.Designer.cs):
// reads the images and the pencil cursor of Properties/Resources.resx.
using System.Drawing;
using System.Resources;

namespace Visual.Core.Properties
{
    /// <summary>
    /// 지도, 레이더 바탕, 도구 아이콘과 연필 커서를 담은 리소스 클래스입니다.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        /// <summary>
        /// 이 클래스에서 사용하는 ResourceManager 인스턴스를 반환합니다.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Visual.Core.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        /// <summary>
        /// 유역 지도(Canvas의 배경)입니다.
        /// </summary>
        internal static Bitmap map
        {
            get { return (Bitmap)ResourceManager.GetObject("map"); }
        }

        /// <summary>
        /// 레이더 영상의 바탕 이미지입니다. 위쪽 15픽셀은 시각 표시줄입니다.
        /// </summary>
        internal static Bitmap original
        {
            get { return (Bitmap)ResourceManager.GetObject("original"); }
        }

        /// <summary>
        /// 원형 구름 도구 아이콘입니다.
        /// </summary>
        internal static Bitmap cloud
        {
            get { return (Bitmap)ResourceManager.GetObject("cloud"); }
        }

        /// <summary>
        /// 비정형 구름 도구 아이콘입니다.
        /// </summary>
        internal static Bitmap polygonCloud
        {
            get { return (Bitmap)ResourceManager.GetObject("polygonCloud"); }
        }

        /// <summary>
        /// 삭제 아이콘입니다.
        /// </summary>
        internal static Bitmap Delete
        {
            get { return (Bitmap)ResourceManager.GetObject("Delete"); }
        }

        /// <summary>
        /// 재생 아이콘입니다.
        /// </summary>
        internal static Bitmap run
        {
            get { return (Bitmap)ResourceManager.GetObject("run"); }
        }

        /// <summary>
        /// 연필 커서(.cur 파일의 바이트)입니다.
        /// </summary>
        internal static byte[] Pencil
        {
            get { return (byte[])ResourceManager.GetObject("Pencil"); }
        }
    }
}
