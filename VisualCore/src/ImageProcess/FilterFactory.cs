using DRARODOR.ImageProcess.Base;
using DRARODOR.ImageProcess.Filters;

namespace DRARODOR.ImageProcess
{
    /// <summary>
    /// 이미지 필터를 만듭니다.
    /// </summary>
    internal static class FilterFactory
    {
        /// <summary>
        /// 레이더 에코의 경계를 흩뜨리는 잔상 처리 필터(반경 3픽셀)를 만듭니다.
        /// </summary>
        public static IFilter CreateJitter()
        {
            return new Jitter(3);
        }
    }
}
