// Stand-in for the COSFIM web service (Provider.asmx, namespace DRARODOR.WebServices) that
// COSFIM.Provider.WebServiceProvider calls through WebServiceWrapper: the six operations,
// run on MariaDB in sql_mode=ORACLE in place of the original Oracle database.
using System;
using System.Data;
using System.Text.RegularExpressions;

using MySqlConnector;

namespace DRARODOR.WebServices
{
    #region 열거형 : LoginCheck, Power
    /// <summary>
    /// 로그인 결과 (WebServiceWrapper.LoginCheck 와 같은 이름과 값)
    /// </summary>
    public enum LoginCheck
    {
        Nothing = 0,
        WrongPassword = 1,
        WrongId = 2,
        NotPower = 3,
        Sucess = 4,
        Failed = 5,
    }

    /// <summary>
    /// 사용자 권한 (WebServiceWrapper.Power 와 같은 이름과 값)
    /// </summary>
    public enum Power
    {
        Administrator = 0,
        Master = 10,
        Normal = 20,
        SubNormal = 30,
    }
    #endregion

    #region 클래스 : LoginSet, FileData
    /// <summary>
    /// Login 의 결과 (WebServiceWrapper.LoginSet)
    /// </summary>
    public class LoginSet
    {
        public LoginCheck LoginCheck;
        public string Name;
        public string JobName;
        public string Organization;
        public Power Power = Power.SubNormal;
        public bool HydrodataModify;
        public bool AnalysisresultSave;
    }

    /// <summary>
    /// FileDownLoad 의 결과 (WebServiceWrapper.FileData)
    /// </summary>
    public class FileData
    {
        public string FileName;
        public byte[] FileByte;
    }
    #endregion

    #region 클래스 이름 : ProviderService
    /// <summary>
    /// 웹서비스의 여섯 가지 동작을 MariaDB 에서 수행합니다.
    /// </summary>
    public class ProviderService
    {
        private static readonly Regex Identifier = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");

        private readonly string connectionString;

        /// <summary>
        /// ProviderService 클래스의 인스턴스를 초기화 합니다.
        /// </summary>
        /// <param name="connectionString">MariaDB 연결 문자열</param>
        public ProviderService(string connectionString)
        {
            this.connectionString = connectionString;
        }

        #region 메서드 : Open()
        /// <summary>
        /// 연결을 열고 세션을 Oracle 모드로 둡니다 (풀에서 다시 쓰는 연결은 세션 변수가 초기화되므로 매번 설정).
        /// </summary>
        /// <returns>열린 연결</returns>
        private MySqlConnection Open()
        {
            MySqlConnection connection = new MySqlConnection(connectionString);
            connection.Open();

            using (MySqlCommand command = new MySqlCommand("SET SESSION sql_mode = 'ORACLE'", connection))
                command.ExecuteNonQuery();

            return connection;
        }
        #endregion

        #region 메서드 : Connect()
        /// <summary>
        /// DB 에 연결할 수 있는지 확인합니다.
        /// </summary>
        /// <returns>연결 성공 여부</returns>
        public bool Connect()
        {
            try
            {
                using (Open())
                    return true;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Connect: " + ex.Message);
                return false;
            }
        }
        #endregion

        #region 메서드 : Login(string id, string password)
        /// <summary>
        /// DUBUSRIF 에서 사용자를 찾아 로그인 결과를 돌려 줍니다 (DataBaseProvider.Login 과 같은 판정).
        /// </summary>
        /// <param name="id">사용자ID</param>
        /// <param name="password">사용자Password</param>
        /// <returns>로그인 결과</returns>
        public LoginSet Login(string id, string password)
        {
            LoginSet set = new LoginSet();

            try
            {
                using (MySqlConnection connection = Open())
                using (MySqlCommand command = new MySqlCommand(
                    "select USRID, DUTY, (select ORGNM from ORG where ORGCD = DUBUSRIF.ORGCD) as ORG, USRPW, USRNM, POWER, EMPNO from DUBUSRIF where USRID = @id", connection))
                {
                    command.Parameters.AddWithValue("@id", id ?? string.Empty);

                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        // ID가 없을 경우
                        if (!reader.Read())
                        {
                            set.LoginCheck = LoginCheck.WrongId;
                            return set;
                        }

                        // 비밀번호가 다를 경우
                        if (reader["USRPW"].ToString() != password)
                        {
                            set.LoginCheck = LoginCheck.WrongPassword;
                            return set;
                        }

                        set.Name = reader["USRNM"].ToString();
                        set.JobName = reader["DUTY"].ToString();
                        set.Organization = reader["ORG"].ToString();
                        set.Power = (Power)Enum.Parse(typeof(Power), reader["POWER"].ToString());
                        set.HydrodataModify = set.Power != Power.SubNormal;
                        set.AnalysisresultSave = set.Power != Power.SubNormal;
                        set.LoginCheck = LoginCheck.Sucess;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Login: " + ex.Message);
                set = new LoginSet();
                set.LoginCheck = LoginCheck.Failed;
            }

            return set;
        }
        #endregion

        #region 메서드 : ExecDataSet(string tableName, string query)
        /// <summary>
        /// 쿼리문의 결과를 지정된 이름의 테이블로 담은 DataSet 을 돌려 줍니다. 실패하면 테이블이 없는 DataSet 입니다.
        /// </summary>
        /// <param name="tableName">테이블이름</param>
        /// <param name="query">쿼리문 (Oracle SQL)</param>
        /// <returns>결과 DataSet</returns>
        public DataSet ExecDataSet(string tableName, string query)
        {
            DataSet ds = new DataSet();
            // Oracle 문자열의 역슬래시는 글자 그대로이다 (MariaDB 에서는 이스케이프이므로 두 번 쓴다).
            query = query.Replace("\\", "\\\\");

            try
            {
                using (MySqlConnection connection = Open())
                using (MySqlDataAdapter adapter = new MySqlDataAdapter(query, connection))
                    adapter.Fill(ds, tableName);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ExecDataSet: " + ex.Message + Environment.NewLine + "  " + query);
                ds = new DataSet();
            }

            return ds;
        }
        #endregion

        #region 메서드 : ExecCommand(string query)
        /// <summary>
        /// 쿼리문을 트랜잭션 안에서 수행합니다.
        /// </summary>
        /// <param name="query">쿼리문 (Oracle SQL)</param>
        /// <returns>수행 결과 줄 수, 실패하면 -1</returns>
        public int ExecCommand(string query)
        {
            // Oracle 문자열의 역슬래시는 글자 그대로이다.
            query = query.Replace("\\", "\\\\");
            try
            {
                using (MySqlConnection connection = Open())
                using (MySqlTransaction transaction = connection.BeginTransaction())
                using (MySqlCommand command = new MySqlCommand(query, connection, transaction))
                {
                    int result = command.ExecuteNonQuery();
                    transaction.Commit();
                    return result;
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ExecCommand: " + ex.Message + Environment.NewLine + "  " + query);
                return -1;
            }
        }
        #endregion

        #region 메서드 : FileUpLoad(...)
        /// <summary>
        /// 색인 칼럼 값이 같은 행의 BLOB 칼럼에 파일 내용을 넣습니다.
        /// </summary>
        /// <param name="tableName">테이블 이름</param>
        /// <param name="columnName">BLOB 칼럼 이름</param>
        /// <param name="indexColumnName">색인 칼럼 이름</param>
        /// <param name="indexColumnValue">색인 값</param>
        /// <param name="data">파일 내용</param>
        public void FileUpLoad(string tableName, string columnName, string indexColumnName, string indexColumnValue, byte[] data)
        {
            string query = string.Format("update {0} set {1} = @data where {2} = @index",
                Name(tableName), Name(columnName), Name(indexColumnName));

            using (MySqlConnection connection = Open())
            using (MySqlCommand command = new MySqlCommand(query, connection))
            {
                command.Parameters.AddWithValue("@data", (object)data ?? DBNull.Value);
                command.Parameters.AddWithValue("@index", indexColumnValue);
                command.ExecuteNonQuery();
            }
        }
        #endregion

        #region 메서드 : FileDownLoad(...)
        /// <summary>
        /// 색인 칼럼 값이 같은 행의 파일 이름 칼럼 값과 BLOB 칼럼 내용을 돌려 줍니다.
        /// </summary>
        /// <param name="tableName">테이블 이름</param>
        /// <param name="fileColumnName">파일 이름 칼럼 (없으면 null)</param>
        /// <param name="byteColumnName">BLOB 칼럼 이름</param>
        /// <param name="indexColumnName">색인 칼럼 이름</param>
        /// <param name="indexColumnValue">색인 값</param>
        /// <returns>파일 데이터, 행이 없으면 빈 FileData</returns>
        public FileData FileDownLoad(string tableName, string fileColumnName, string byteColumnName, string indexColumnName, string indexColumnValue)
        {
            string fileColumn = string.IsNullOrEmpty(fileColumnName) ? "null" : Name(fileColumnName);
            string query = string.Format("select {0}, {1} from {2} where {3} = @index",
                fileColumn, Name(byteColumnName), Name(tableName), Name(indexColumnName));
            FileData result = new FileData();

            using (MySqlConnection connection = Open())
            using (MySqlCommand command = new MySqlCommand(query, connection))
            {
                command.Parameters.AddWithValue("@index", indexColumnValue);

                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        result.FileName = reader.IsDBNull(0) ? null : Convert.ToString(reader.GetValue(0));
                        result.FileByte = reader.IsDBNull(1) ? null : (byte[])reader.GetValue(1);
                    }
                }
            }

            return result;
        }
        #endregion

        #region 메서드 : Name(string name)
        /// <summary>
        /// 테이블과 칼럼 이름이 식별자인지 확인합니다.
        /// </summary>
        /// <param name="name">이름</param>
        /// <returns>확인된 이름</returns>
        private static string Name(string name)
        {
            if (name == null || !Identifier.IsMatch(name))
                throw new ArgumentException("테이블 또는 칼럼 이름이 올바르지 않습니다: " + name);

            return name;
        }
        #endregion
    }
    #endregion
}
