using COSFIM.Data;
using COSFIM.Provider;
using DRARODOR.Data;

namespace COSFIMSimulator
{
    internal class SimulProcess : COSFIM.Process.Process
    {
        public SimulProcess(string folderPath, RiverSet riverSet, BaseProvider connector)
            : base(folderPath, riverSet, connector)
        {
        }

        /// <summary>
        /// Loads the period data set from the application data folder only once; a data set already
        /// present is kept as is.
        /// </summary>
        protected override void OnQuery(SimpleDateTime start, SimpleDateTime current, BaseOptionData data, int timeInterval)
        {
            if (data.Period.DataSet == null)
            {
                // 시나리오 전체 기간 (끝 시각까지): 매시 ResultManager 가 현재 다음 시각의 행을 채운다.
                var provider = new FileProviderWrapper(COSFIM.Define.ApplicationData + "\\",
                    start, data.EndTime, timeInterval,
                    PeriodCalc.ReadDBCode(data), data.FileCode);
                data.Period.DataSet = provider.DataSet;
            }
        }
    }
}
