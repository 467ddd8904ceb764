namespace FLDWAV.Data
{
    using System;
    using System.IO;
    using DRARODOR.COSFIM;
    using FLDWAV.IO;

    /// <summary>
    /// flw Result field boundary condition class.
    /// date of FLW result = FLW result date - 1(Calculation start hour)
    /// </summary>
    class FldwavResultCondition : BaseDownBoundaryCondition
    {
        /// <summary>
        /// One-based section number. Calculation reads column sectionNumber - 1, so zero, or a
        /// number past a row's width, throws when the data is read.
        /// </summary>
        private int sectionNumber;

        /// <summary>
        /// Result constructor.
        /// </summary>
        /// <param name="sectionNumber">단면 번호</param>
        /// <param name="fileCode">File Code</param>
        /// <param name="date">Start Date</param>
        /// <param name="count">Data Count</param>
        /// <param name="timeUnit">Time Unit</param>
        public FldwavResultCondition(int sectionNumber, string fileCode, DateTime date, int count, int timeUnit) :
            base(fileCode, date, count, timeUnit)
        {
            this.sectionNumber = sectionNumber;
        }

        /// <summary>
        /// 수위 결과 파일에서 해당 단면의 수위 자료를 읽어 반환한다.
        /// </summary>
        /// <returns>단면의 수위 자료</returns>
        public override DataRow Calculation()
        {
            DataRow list = new DataRow();

            // OWL File name and path
            string fileName = string.Format("{0}{1}FW.OWL", "C:\\COSFIM\\WRKSPACE\\", this.FileCode);

            // A missing result file throws rather than returning an empty row, so callers must
            // handle FileNotFoundException.
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException("수위 결과 파일이 존재하지 않습니다.", fileName);
            }

            // OWL File open and reader
            OutReader reader = new OutReader(fileName);
            // One value is taken from every row, so the result has as many entries as the file has
            // rows.
            for (int i = 0; i < reader.Data.Count; i++)
            {
                // section number - 1
                list.Add(reader.Data[i][this.sectionNumber - 1]);
            }

            return list;
        }
    }

}
