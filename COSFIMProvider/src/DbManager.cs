using System;
using System.Data;
using System.Data.OleDb;

using COSFIM.Provider;

namespace DBManager
{
    /// <summary>
    /// DB 의 BLOB 열에 파일을 올리고 내려받습니다. DataBaseProvider 와 같은 OLE DB (Oracle) 연결을 씁니다.
    /// </summary>
    internal class DbManager
    {
        /// <summary>
        /// 연결문자열 앞에 붙는 OLE DB 공급자
        /// </summary>
        private const string PROVIDER = "Provider=OraOLEDB.Oracle;";

        #region 메서드 : FileUpLoad(string connectString, WebServiceWrapper.FileUpLoadData data)
        /// <summary>
        /// IndexColumnName 이 IndexColumnValue 인 행의 ColumnName 열에 파일 내용을 저장합니다.
        /// </summary>
        /// <param name="connectString">DB 연결문자열</param>
        /// <param name="data">올릴 파일 데이터</param>
        public void FileUpLoad(string connectString, WebServiceWrapper.FileUpLoadData data)
        {
            string query = string.Format("update {0} set {1} = ? where {2} = ?", data.TableName, data.ColumnName, data.IndexColumnName);

            using (OleDbConnection con = new OleDbConnection(PROVIDER + connectString))
            using (OleDbCommand cmd = new OleDbCommand(query, con))
            {
                cmd.Parameters.Add("data", OleDbType.LongVarBinary).Value = (object)data.BinaryData ?? DBNull.Value;
                cmd.Parameters.Add("index", OleDbType.VarWChar).Value = data.IndexColumnValue;

                con.Open();
                cmd.ExecuteNonQuery();
            }
        }
        #endregion

        #region 메서드 : FileDownLoad(...)
        /// <summary>
        /// indexColumnName 이 indexColumnValue 인 행의 파일 이름과 파일 내용을 읽습니다.
        /// </summary>
        /// <param name="connectString">DB 연결문자열</param>
        /// <param name="tableName">테이블 이름</param>
        /// <param name="fileColumnName">파일 이름 열</param>
        /// <param name="byteColumnName">파일 내용 열</param>
        /// <param name="indexColumnName">찾을 열</param>
        /// <param name="indexColumnValue">찾을 값</param>
        /// <returns>파일 데이터, 행이 없으면 null</returns>
        public WebServiceWrapper.FileData FileDownLoad(string connectString, string tableName, string fileColumnName, string byteColumnName, string indexColumnName, string indexColumnValue)
        {
            string query = string.Format("select {0}, {1} from {2} where {3} = ?", fileColumnName, byteColumnName, tableName, indexColumnName);

            using (OleDbConnection con = new OleDbConnection(PROVIDER + connectString))
            using (OleDbCommand cmd = new OleDbCommand(query, con))
            {
                cmd.Parameters.Add("index", OleDbType.VarWChar).Value = indexColumnValue;

                con.Open();

                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    if (!reader.Read())
                        return null;

                    WebServiceWrapper.FileData result = new WebServiceWrapper.FileData();
                    result.FileName = reader.IsDBNull(0) ? null : reader.GetValue(0).ToString();
                    result.FileByte = reader.IsDBNull(1) ? null : (byte[])reader.GetValue(1);

                    return result;
                }
            }
        }
        #endregion
    }
}
