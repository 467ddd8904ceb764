using System.IO;

namespace FLDWAV.Data
{
    /// <summary>
    /// 소유역 경계조건입니다. 수문모형의 소유역 유출 결과 (WRKSPACE\{파일코드}SUB-Q.OUT) 에서
    /// 번호 (1 부터) 에 해당하는 소유역의 유입량 (시간 단계마다 관측우량, 유효우량, 유입량 세 값 중 세째) 을 씁니다.
    /// ResultCache 는 모든 인스턴스가 함께 쓰며 RiverSet.ClearCosfimCache 가 비웁니다.
    /// </summary>
    class SmallBasinCondition : BaseBoundaryCondition
    {
        public static DRARODOR.COSFIM.Data ResultCache;

        public SmallBasinCondition(string fileCode, FormularSign sign, int number, FluxType resultType)
            : base(fileCode, sign, number, resultType)
        { }

        public override DRARODOR.COSFIM.DataRow GetRow()
        {
            DRARODOR.COSFIM.DataRow result = new DRARODOR.COSFIM.DataRow();

            ReadSubQFile(FileCode);

            DRARODOR.COSFIM.DataRow basin = ResultCache[Number - 1];
            for (int i = 2; i < basin.Count; i += 3)
            {
                result.Add(basin[i]);
            }

            return result;
        }

        /// <summary>
        /// 캐시가 비었을 때만 파일을 읽습니다.
        /// </summary>
        internal static void ReadSubQFile(string fileCode)
        {
            if (ResultCache == null)
            {
                string path = string.Format("{0}{1}SUB-Q.OUT", DRARODOR.IO.CosfimPathReference.WorkSpace, fileCode);

                if (!File.Exists(path))
                {
                    throw new FileNotFoundException("소유역의 유출 결과 파일이 존재하지 않습니다. 먼저 수문모형을 수행 하십시오.", path);
                }

                ResultCache = new COSFIM.IO.SUB_QReader(path).DataSet[0];
            }
        }
    }
}
