using System.Drawing;

namespace DRARODOR.ImageProcess.Base
{
    /// <summary>
    /// 이미지 필터입니다.
    /// </summary>
    internal interface IFilter
    {
        /// <summary>
        /// 필터를 적용한 새 이미지를 만듭니다. 원본 이미지는 바뀌지 않습니다.
        /// </summary>
        Bitmap Apply(Bitmap image);
    }
}
