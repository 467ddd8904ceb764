using COSFIM.Data;
using COSFIM.Provider;
using DRARODOR.Data;

namespace COSFIMSimulatorAdmin
{
    /// <summary>
    /// 관리자 모형 수행: 수문자료를 서버가 아니라 작업 폴더(C:\COSFIM\WRKSPACE\)에 놓인 시나리오의
    /// {FileCode}MF.DAT(/MF.DAM)에서 읽는다. 결과 재현(CopyOptFile)과 수문자료 편집(SimulDataForm.Commit)이
    /// 이 파일들을 바꾸므로 수행할 때마다 다시 읽는다.
    /// </summary>
    internal class SimulProcess : COSFIM.Process.Process
    {
        public SimulProcess(string folderPath, RiverSet riverSet, BaseProvider connector)
            : base(folderPath, riverSet, connector)
        {
        }

        /// <summary>
        /// 작업 폴더의 자료 파일로 data.Period.DataSet 을 채운다.
        /// </summary>
        protected override void OnQuery(SimpleDateTime start, SimpleDateTime current, BaseOptionData data, int timeInterval)
        {
            FileProviderWrapper provider = new FileProviderWrapper(FolderPath, start, current, timeInterval,
                PeriodCalc.ReadDBCode(data), data.FileCode);
            data.Period.DataSet = provider.DataSet;
        }
    }
}
