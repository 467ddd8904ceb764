using System.Data;

using DRARODOR.Data;

namespace COSFIM.Provider
{
    public abstract partial class BaseProvider
    {
        #region 메서드 : CheckDBData
        /// <summary>
        /// 조회한 관측자료의 빠진 시각을 999 로 채워 시작시각부터 현재시각까지의 표로 만듭니다.
        /// </summary>
        /// <param name="srcTable">조회한 관측자료 (0열 : 시각)</param>
        /// <param name="startDateTime">시작시각</param>
        /// <param name="currentTime">현재시각</param>
        /// <param name="timeUnit">시간간격 (분)</param>
        /// <returns>빈 시각이 채워진 표</returns>
        protected static DataTable CheckDBData(DataTable srcTable, SimpleDateTime startDateTime, SimpleDateTime currentTime, int timeUnit)
        {
            return global::COSFIM.Provider.CheckDBData.Invoke(srcTable, startDateTime, currentTime, timeUnit);
        }

        /// <summary>
        /// 조회한 관측자료의 빠진 시각을 주어진 값으로 채워 시작시각부터 현재시각까지의 표로 만듭니다.
        /// </summary>
        /// <param name="srcTable">조회한 관측자료 (0열 : 시각)</param>
        /// <param name="startDateTime">시작시각</param>
        /// <param name="currentTime">현재시각</param>
        /// <param name="timeUnit">시간간격 (분)</param>
        /// <param name="nullValue">빈 값을 대신할 값</param>
        /// <returns>빈 시각이 채워진 표</returns>
        protected static DataTable CheckDBData(DataTable srcTable, SimpleDateTime startDateTime, SimpleDateTime currentTime, int timeUnit, int nullValue)
        {
            return global::COSFIM.Provider.CheckDBData.Invoke(srcTable, startDateTime, currentTime, timeUnit, nullValue);
        }
        #endregion
    }
}
