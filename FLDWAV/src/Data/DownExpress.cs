using System;

namespace FLDWAV.Data
{
    /// <summary>
    /// 하류단 경계조건의 값을 하류단 유형에 맞는 경계조건 (<see cref="DownBoundaryConditionFactory"/>) 으로 계산합니다.
    /// </summary>
    internal class DownExpress : IExpress
    {
        private string fileCode;
        private string name;
        private DownStreamType type;
        private DateTime start;
        private int count;
        private int timeUnit;

        /// <summary>
        /// 하류단 식을 만듭니다.
        /// </summary>
        /// <param name="fileCode">본류의 파일코드</param>
        /// <param name="name">관측소명 또는 단면번호</param>
        /// <param name="type">하류단 경계조건 유형</param>
        /// <param name="start">예측 시작 시간</param>
        /// <param name="count">값의 개수</param>
        /// <param name="timeUnit">분석 단위 (분)</param>
        public DownExpress(string fileCode, string name, DownStreamType type, DateTime start, int count, int timeUnit)
        {
            this.Reset(fileCode, name, type, start, count, timeUnit);
        }

        /// <summary>
        /// 유형에 맞는 경계조건을 만들어 값을 계산합니다.
        /// </summary>
        public DRARODOR.COSFIM.DataRow Calculation()
        {
            return DownBoundaryConditionFactory.Create(this.fileCode, this.name, this.type, this.start, this.count, this.timeUnit).Calculation();
        }

        /// <summary>
        /// 생성자와 같은 여섯 값 (파일코드, 이름, 유형, 시작 시간, 개수, 분석 단위) 으로 다시 설정합니다.
        /// </summary>
        public void Reset(params object[] array)
        {
            this.fileCode = (string)array[0];
            this.name = (string)array[1];
            this.type = (DownStreamType)array[2];
            this.start = (DateTime)array[3];
            this.count = Convert.ToInt32(array[4]);
            this.timeUnit = Convert.ToInt32(array[5]);
        }
    }
}
