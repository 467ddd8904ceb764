/*
 * Builds a DataSet of rainfall, water-level and dam time series from local files for a time
 * window. The constructor derives empty tables from codeList. ReadData resolves a file code from
 * the third table's name. ReadDataFile fills the rows from the mf.dat file, and from the mf.dam
 * file when there are several dam tables. CheckDBData then aligns every table to the timeUnit
 * grid. Read errors are swallowed, so tables can end up empty or partly filled and then padded
 * with 999; an unresolved file code throws instead.
 */
using System.Collections.Generic;

using COSFIM.IO;
using COSFIM.IO.SPEC;
using DRARODOR.Data;
using System.Data;

namespace COSFIM.Provider
{
    public class FileProviderWrapper
    {
        #region 필드
        readonly DataSet m_data; //데이터셋
        readonly string m_folderPath; //폴더경로
        /// <summary>
        /// Fallback file code used when the spec files cannot resolve the dam. The second
        /// constructor leaves it null, so an unresolved dam throws there.
        /// </summary>
        readonly string m_fileCode; //파일코드
        #endregion

        #region 생성자
        public FileProviderWrapper(string folderPath, SimpleDateTime startDate, SimpleDateTime current, int timeUnit, List<List<string[]>> codeList, string fileCode)
        {
            this.m_fileCode = fileCode;
            this.m_folderPath = folderPath;
            m_data = new DataSet();
            // 파일의 행 시각은 분 단위(yyyyMMddHHmm)이므로, 초가 남은 시작 시각(River.StartTime 은 분만 맞춘다)이면
            // CheckDBData 가 모든 행을 건너뛰어 999 로 채운다. 시작 시각을 분 단위로 맞춘다.
            startDate = SimpleDateTime.Parse(startDate.ToString("yyyyMMddHHmm"));

            CreateSchema createSchema = new CreateSchema();
            // The list holds the rainfall table, then the water-level table, then one table per
            // dam. Later code relies on these positions.
            List<DataTable> dataList = createSchema.GetSchema(codeList);

            // ReadData fills the same table objects it receives and returns that list.
            List<DataTable> resultTable = ReadData(dataList, startDate, current, timeUnit);

            foreach (DataTable item in resultTable)
            {
                // Each table is aligned only after it has been filled, and only the aligned copies
                // go into m_data.
                m_data.Tables.Add(CheckDBData.Invoke(item, startDate, current, timeUnit));
            }
        }

        /// <summary>
        /// Same steps as the other constructor, but with no fallback file code.
        /// </summary>
        public FileProviderWrapper(string folderPath, SimpleDateTime startDate, SimpleDateTime current, int timeUnit, List<List<string[]>> codeList)
        {
            this.m_folderPath = folderPath;
            m_data = new DataSet();
            // 파일의 행 시각은 분 단위(yyyyMMddHHmm)이므로, 초가 남은 시작 시각(River.StartTime 은 분만 맞춘다)이면
            // CheckDBData 가 모든 행을 건너뛰어 999 로 채운다. 시작 시각을 분 단위로 맞춘다.
            startDate = SimpleDateTime.Parse(startDate.ToString("yyyyMMddHHmm"));

            CreateSchema createSchema = new CreateSchema();
            List<DataTable> dataList = createSchema.GetSchema(codeList);

            List<DataTable> resultTable = ReadData(dataList, startDate, current, timeUnit);

            foreach (DataTable item in resultTable)
            {
                m_data.Tables.Add(CheckDBData.Invoke(item, startDate, current, timeUnit));
            }
        }

        #endregion

        #region 메서드
        
        //자료 읽기

        /// <summary>
        /// 자료를 읽습니다.
        /// </summary>
        /// <param name="dataList">데이터셋</param>
        /// <param name="startDate">시작시간</param>
        /// <param name="current">종료시간</param>
        /// <param name="timeUnit">unit</param>
        /// <returns></returns>
        private List<DataTable> ReadData(List<DataTable> dataList, SimpleDateTime startDate, SimpleDateTime current, int timeUnit)
        {
            string tableName = "";
            string fileCode = null;
            try
            {
                // The third table is named after the dam, so its name is the lookup key. An
                // ArgumentException from this lookup switches to the run-of-river and basin spec
                // files.
                tableName = dataList[2].TableName;
                DamSPECReader specData = new DamSPECReader(@"C:\COSFIM\GUI\dam.spec");
                DamSPECData data = specData[tableName];
                fileCode = data.FileCode;
                
            }
            catch (System.ArgumentException)
            {

                RORDamSPECReader rorData = new RORDamSPECReader(@"C:\COSFIM\GUI\rordam.spec");
                BasinSPECReader specData = new BasinSPECReader(@"C:\COSFIM\GUI\basin.spec");
                
                int waterBasinIndex = 0;
                try
                {
                    // The dam's water-system number from the run-of-river spec picks the basin
                    // file code. Any failure here falls back to m_fileCode.
                    waterBasinIndex = rorData[tableName].WaterSystem;
                    fileCode = specData.GetFileCode(waterBasinIndex);
                }
                catch (System.Exception)
                {
                    fileCode = m_fileCode;
                }
            }

            if (fileCode == null)
                throw new System.Exception("존재하지 않는 댐 입니다.");

            // File names are the folder, then the code, then a fixed suffix. For example, code abc
            // reads abcmf.dat in the folder.
            ReadDataFile(dataList, startDate, current, timeUnit, fileCode);            

            return dataList;
        }

        private void ReadDamFile(List<DataTable> dataList, string fileCode)
        {
            try
            {
                DamReader damFile = new DamReader(m_folderPath + fileCode + @"mf.dam");

                // Dam tables start at list index 2, and each one takes three columns of the dam
                // file's first block. Table 2 reads columns 0 to 2 and table 3 reads columns 3 to
                // 5, matching the three value columns of the multi-dam schema.
                for (int i = 2; i < dataList.Count; i++)
                {
                    ReadFileSub(dataList[i], damFile.DataSet[0], (i - 2) * 3);
                }
            }
            catch (System.Exception)
            {
                return;
            }
        }

        private void ReadDataFile(List<DataTable> dataList, SimpleDateTime startDate, SimpleDateTime current, int timeUnit, string fileCode)
        {                        
            try
            {
                DataReader dataFile = new DataReader(m_folderPath + fileCode + @"mf.dat");

                // Rows are created in every table first, one per record in the file's first block,
                // before any values are copied in.
                InitializeDataList(dataList, startDate, current, timeUnit, dataFile.DataSet[0]);

                ReadFileSub(dataList[0], dataFile.DataSet[0], 0);

                // Column offsets add up across tables. With 3 rainfall and 2 water-level stations,
                // rainfall reads record columns 0 to 2, water level reads 3 to 4, and a single dam
                // table starts at 5.
                int preCount = dataList[0].Columns.Count - 1;

                ReadFileSub(dataList[1], dataFile.DataSet[0], preCount);

                // Exactly three tables means one dam, whose values continue in the same data file.
                // Otherwise the dam tables are read from the separate dam file.
                if (dataList.Count == 3)
                {
                    //기타를 안본다는 조건
                    preCount += dataList[1].Columns.Count - 1;
                    ReadFileSub(dataList[2], dataFile.DataSet[0], preCount);
                }
                else
                {
                    ReadDamFile(dataList, fileCode);
                }
            }
            catch (System.Exception)
            {
                return;
            }
        }

        private void ReadFileSub(DataTable table, DRARODOR.COSFIM.Data data, int preCount)
        {
            // Copies only as many rows as both the table and the data hold, and skips a column
            // when a record is too short, which leaves those cells DBNull.
            int dataRowCount = data.Count < table.Rows.Count ? data.Count : table.Rows.Count;

            for (int rowIndex = 0; rowIndex < dataRowCount; rowIndex++)
            {
                for (int columnIndex = 1; columnIndex < table.Columns.Count; columnIndex++)
                {
                    // Table column 1 maps to record column preCount because column 0 of the table
                    // holds the time.
                    int con = columnIndex + preCount - 1;
                    if (data[rowIndex].Count > con)
                        table.Rows[rowIndex][columnIndex] = data[rowIndex][con];
                }
            }
        }

        private void InitializeDataList(List<DataTable> dataList, SimpleDateTime startDate, SimpleDateTime current, int timeUnit, DRARODOR.COSFIM.Data data)
        {
            foreach (DataTable table in dataList)
            {
                for (int rowIndex = 0; rowIndex < data.Count; rowIndex++)
                {
                    DataRow row = table.NewRow();
                    // Row times are startDate plus rowIndex times timeUnit, written as
                    // yyyyMMddHHmm text, the form CheckDBData parses back.
                    row[0] = startDate.Date.AddMinutes(timeUnit * rowIndex).ToString("yyyyMMddHHmm");
                    table.Rows.Add(row);
                }
            }
        }
        #endregion

        #region 프로퍼티
        /// <summary>
        /// DataSet
        /// </summary>
        public DataSet DataSet
        {
            get
            {
                return m_data;
            }
        }
        #endregion
        
        //스키마 만들기
        public class CreateSchema
        {
            /// <summary>
            /// 스키마를 만듭니다.
            /// </summary>
            /// <param name="codeList"></param>
            /// <returns></returns>
            public List<DataTable> GetSchema(List<List<string[]>> codeList)
            {
                // codeList must hold three lists in this order: rainfall, water-level and dam
                // codes. Element 1 of each code array becomes a column or table name.
                string[][] rainfallCode = codeList[0].ToArray();
                string[][] waterLevelCode = codeList[1].ToArray();
                string[][] damCode = codeList[2].ToArray();

                DataTable rainfallTable = CreateRainfallTableSchema(rainfallCode);
                DataTable waterLevelTable = CreateWaterLevelTableSchema(waterLevelCode);

                List<DataTable> resultData = new List<DataTable>(damCode.Length + 2);
                resultData.Add(rainfallTable);
                resultData.Add(waterLevelTable);

                // A single dam gets the full eleven-value schema. Several dams get only level,
                // power release and spillway columns, the three columns per dam that are read from
                // the dam file.
                if (damCode.Length == 1)
                {
                    DataTable table = CreateDamTableSchema(damCode[0][1]);
                    resultData.Add(table);
                }
                else
                {
                    foreach (string[] item in damCode)
                    {
                        DataTable table = new DataTable(item[1]);
                        table.Columns.Add("월일시분");
                        table.Columns.Add("댐수위", typeof(double));
                        table.Columns.Add("발전방류", typeof(double));
                        table.Columns.Add("여수로방류", typeof(double));
                        resultData.Add(table);
                    }
                }

                return resultData;
            }

            private DataTable CreateWaterLevelTableSchema(string[][] waterLevelCode)
            {
                DataTable waterLevelTable = new DataTable("수위관측소");
                // Column 0 is left as a string to hold the time text, while the station columns
                // are double.
                waterLevelTable.Columns.Add("월일시분");
                foreach (string[] item in waterLevelCode)
                {
                    waterLevelTable.Columns.Add(item[1], typeof(double));
                }

                return waterLevelTable;
            }

            private DataTable CreateRainfallTableSchema(string[][] rainfallCode)
            {
                DataTable rainfallTable = new DataTable("강우관측소");
                rainfallTable.Columns.Add("월일시분");
                foreach (string[] item in rainfallCode)
                {
                    rainfallTable.Columns.Add(item[1], typeof(double));
                }
                return rainfallTable;
            }

            private DataTable CreateDamTableSchema(string damName)
            {
                DataTable damTable = new DataTable(damName);
                damTable.Columns.Add("월일시분");
                damTable.Columns.Add("댐수위", typeof(double));
                damTable.Columns.Add("발전방류", typeof(double));
                damTable.Columns.Add("기타발전", typeof(double));
                damTable.Columns.Add("여수로방류", typeof(double));
                damTable.Columns.Add("기타방류1", typeof(double));
                damTable.Columns.Add("기타방류2", typeof(double));
                damTable.Columns.Add("기타방류3", typeof(double));
                damTable.Columns.Add("비상방류", typeof(double));
                damTable.Columns.Add("취수1", typeof(double));
                damTable.Columns.Add("취수2", typeof(double));
                damTable.Columns.Add("취수3", typeof(double));
                return damTable;
            }
        }
    }
}
