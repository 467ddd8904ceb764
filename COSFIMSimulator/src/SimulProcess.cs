using System;
using System.Data;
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
        /// present is kept as is and grows each hour up to the simulated hour.
        /// </summary>
        protected override void OnQuery(SimpleDateTime start, SimpleDateTime current, BaseOptionData data, int timeInterval)
        {
            if (data.Period.DataSet == null)
            {
                // ResultManager 가 매시 이 파일을 기간 자료로 다시 쓰므로, 시나리오 자료는 처음에 끝 시각까지 한 번 읽어 두고
                // 기간 자료는 그 빈 틀에서 아래 Extend 로 자란다.
                var provider = new FileProviderWrapper(COSFIM.Define.ApplicationData + "\\",
                    start, data.EndTime, timeInterval,
                    PeriodCalc.ReadDBCode(data), data.FileCode);
                data.Period.DataSet = provider.DataSet.Clone();
                data.Period.DataSet.ExtendedProperties[typeof(SimulProcess)] = provider.DataSet;
            }
            // 기간 자료는 매시 모의 시각까지 자란다 (SubDatSave 가 끝 시각을 넘기는 모의운영 수행에서도 그 뒤는 넣지 않는다).
            Extend(data.Period.DataSet, (int)((data.CurrentTime.Date - start.Date).TotalMinutes / timeInterval) + 1, 0);
        }

        /// <summary>
        /// 기간 자료의 firstTable 번째부터의 표마다 모자란 행을 rows 개까지 시나리오 자료(OnQuery 가 읽어 둔 것)에서 잇는다.
        /// </summary>
        internal static DataSet Extend(DataSet set, int rows, int firstTable)
        {
            DataSet scenario = set.ExtendedProperties[typeof(SimulProcess)] as DataSet;
            for (int i = firstTable; scenario != null && i < set.Tables.Count; i++)
            {
                for (DataTable table = set.Tables[i]; table.Rows.Count < Math.Min(rows, scenario.Tables[i].Rows.Count); )
                {
                    table.ImportRow(scenario.Tables[i].Rows[table.Rows.Count]);
                }
            }
            return set;
        }
    }
}
