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
                var provider = new FileProviderWrapper(COSFIM.Define.ApplicationData + "\\",
                    start, current, timeInterval,
                    PeriodCalc.ReadDBCode(data), data.FileCode);
                data.Period.DataSet = provider.DataSet;
            }
        }
    }
}
