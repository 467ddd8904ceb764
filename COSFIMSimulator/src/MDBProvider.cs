using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;

using static COSFIM.Provider.WebServiceWrapper;

namespace COSFIM.Provider
{
    /// <summary>
    /// 개별연습용 프로바이더: 관리자가 내보낸 로컬 Access 파일(C:\COSFIM\GUI\ACCESS\&lt;DBFileName&gt;)을
    /// OleDb(Jet)로 읽습니다. 표 DUBIMTBINFL(시나리오, FLBIN)과 DUBIMTATTACHBINFL(첨부)을 씁니다.
    /// 서버 시계가 없으므로 IsSimul 은 항상 false 입니다 (Oracle 의 sysdate/dual 질의를 보내지 않음).
    /// </summary>
    public class MDBProvider : BaseProvider
    {
        /// <summary>
        /// MDB 파일이 놓이는 폴더
        /// </summary>
        public const string ACCESS_PATH = @"C:\COSFIM\GUI\ACCESS\";

        private string dbFileName;

        /// <summary>
        /// 읽을 MDB 파일 이름 (예: "전선형.mdb")
        /// </summary>
        public string DBFileName
        {
            get { return dbFileName; }
            set { dbFileName = value; }
        }

        private string ConnectionString
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(ACCESS_PATH, dbFileName); }
        }

        protected override DataTable ExecDataSet(string tableName, string query, DbType type)
        {
            DataTable table = new DataTable(tableName);
            try
            {
                using (OleDbConnection con = new OleDbConnection(ConnectionString))
                using (OleDbDataAdapter adapter = new OleDbDataAdapter(query, con))
                {
                    adapter.Fill(table);
                }
            }
            catch (Exception)
            {
                Trace.WriteLine(query + Environment.NewLine, "쿼리 실패");
            }
            return table;
        }

        protected override int ExecCommand(string query, DbType type)
        {
            return ExecCommand(query, type, new object[0]);
        }

        protected override int ExecCommand(string query, DbType type, params object[] values)
        {
            try
            {
                using (OleDbConnection con = new OleDbConnection(ConnectionString))
                using (OleDbCommand cmd = new OleDbCommand(query, con))
                {
                    for (int i = 0; i < values.Length; i++)
                        cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                    con.Open();
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception)
            {
                Trace.WriteLine(query + Environment.NewLine, "쿼리 실패");
                return -1;
            }
        }

        /// <summary>
        /// MDB 파일이 있으면 연결된 것으로 봅니다.
        /// </summary>
        public override bool Connect()
        {
            IsConnect = dbFileName != null && File.Exists(Path.Combine(ACCESS_PATH, dbFileName));
            return IsConnect;
        }

        /// <summary>
        /// 로그인은 서버에서 이미 했으므로 (LoginForm 이 ID 와 권한을 옮겨 줌) 항상 성공입니다.
        /// </summary>
        public override LoginCheck Login(string id, string password)
        {
            ID = id;
            Password = password;
            return LoginCheck.Success;
        }

        protected override void FileUpLoad(FileUpLoadData fileData)
        {
            ExecCommand(string.Format("update {0} set {1} = ? where {2} = ?", fileData.TableName, fileData.ColumnName, fileData.IndexColumnName),
                DbType.OleDb, fileData.BinaryData, fileData.IndexColumnValue);
        }

        protected override FileData FileDownLoad(string tableName, string fileColumnName, string byteColumnName, string indexColumnName, string indexColumnValue)
        {
            FileData data = new FileData();
            using (OleDbConnection con = new OleDbConnection(ConnectionString))
            using (OleDbCommand cmd = new OleDbCommand(string.Format("select {0}{1} from {2} where {3} = ?",
                byteColumnName, fileColumnName == null ? "" : ", " + fileColumnName, tableName, indexColumnName), con))
            {
                cmd.Parameters.AddWithValue("p0", indexColumnValue);
                con.Open();
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        data.FileByte = reader[0] as byte[];
                        if (fileColumnName != null)
                            data.FileName = reader[1].ToString();
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// 로컬 연습에는 서버 시계가 없으므로 항상 false (설정은 무시)
        /// </summary>
        public override bool IsSimul
        {
            get { return false; }
            set { }
        }

        public override string Info
        {
            get { return string.Format("Access MDB ({0})", dbFileName); }
        }
    }
}
