using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace COSFIMSimulatorAdmin
{
    /// <summary>
    /// 개별연습용 Access 파일(MDB) 만들기: 빈 MDB 틀(COSFIMSimulator.MDBFile.MDBSourceData)을 fileName 으로 쓰고,
    /// OleDb(Microsoft.Jet.OLEDB.4.0)로 시나리오(DUBIMTBINFL)와 첨부 파일(DUBIMTATTACHBINFL) 행을 넣는다.
    /// 시뮬레이터의 개별연습(MDBProvider)이 이 파일을 읽는다. Jet OleDb 는 Windows 에만 있다.
    /// </summary>
    internal class ExportMDB : IDisposable
    {
        private OleDbConnection connection;

        /// <summary>
        /// 틀을 fileName 으로 복사하고 연결을 연다. 틀에 표가 없으면 두 표를 만든다.
        /// </summary>
        public ExportMDB(string fileName)
        {
            File.WriteAllBytes(fileName, COSFIMSimulator.MDBFile.MDBSourceData);

            this.connection = new OleDbConnection(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", fileName));
            this.connection.Open();

            DataTable tables = this.connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            if (tables.Select("TABLE_NAME = 'DUBIMTBINFL'").Length == 0)
            {
                Execute("create table DUBIMTBINFL (SEQNO varchar(20), HYDCD varchar(7), DAMCD varchar(7), STARTDT varchar(12), RSTARTDT varchar(12), REGDT varchar(12), TOTHR varchar(10), RATIO varchar(10), TIMEUNIT varchar(10), HISTORY memo, KEYID varchar(20), ENDFLAG varchar(1), FLBIN longbinary)");
            }
            if (tables.Select("TABLE_NAME = 'DUBIMTATTACHBINFL'").Length == 0)
            {
                Execute("create table DUBIMTATTACHBINFL (SEQNO varchar(20), REGDT varchar(12), HISTORY memo, FLNM varchar(255), USRID varchar(20), FLBIN longbinary)");
            }
        }

        /// <summary>
        /// 시나리오 한 건과 그 압축 파일을 넣는다. 개별연습은 끝나지 않은(ENDFLAG '0') 시나리오만 보여 준다.
        /// </summary>
        public void Insert(string seqNo, string hydCd, string damCd, string startDt, string rStartDt, string totHr, string ratio, string timeUnit, string history, byte[] zip)
        {
            Execute("insert into DUBIMTBINFL (SEQNO, HYDCD, DAMCD, STARTDT, RSTARTDT, REGDT, TOTHR, RATIO, TIMEUNIT, HISTORY, ENDFLAG, FLBIN) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                seqNo, hydCd, damCd, startDt, rStartDt, DateTime.Now.ToString("yyyyMMddHHmm"), totHr, ratio, timeUnit, history, "0", zip);
        }

        /// <summary>
        /// 첨부 파일 한 건(압축 파일)을 넣는다.
        /// </summary>
        public void InsertAttach(string seqNo, string regDt, string history, string flNm, byte[] zip)
        {
            Execute("insert into DUBIMTATTACHBINFL (SEQNO, REGDT, HISTORY, FLNM, FLBIN) values (?, ?, ?, ?, ?)",
                seqNo, regDt, history, flNm, zip);
        }

        /// <summary>
        /// 값을 순서대로 매개변수(?)로 넘겨 SQL 을 수행한다.
        /// </summary>
        private void Execute(string sql, params object[] values)
        {
            using (OleDbCommand command = new OleDbCommand(sql, this.connection))
            {
                foreach (object value in values)
                {
                    OleDbParameter parameter = command.CreateParameter();
                    if (value is byte[])
                    {
                        parameter.OleDbType = OleDbType.LongVarBinary;
                    }
                    parameter.Value = value ?? (object)DBNull.Value;
                    command.Parameters.Add(parameter);
                }
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 연결을 닫는다.
        /// </summary>
        public void Dispose()
        {
            if (this.connection != null)
            {
                this.connection.Dispose();
                this.connection = null;
            }
        }
    }
}
