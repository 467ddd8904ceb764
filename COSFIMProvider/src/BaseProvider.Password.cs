using System;
using System.Data;

namespace COSFIM.Provider
{
    public abstract partial class BaseProvider
    {
        #region 메서드 : ChangePassword(string newPassword)
        /// <summary>
        /// 로그인한 사용자 (ID) 의 비밀번호를 DUBUSRIF 에서 바꿉니다.
        /// </summary>
        /// <param name="newPassword">새 비밀번호</param>
        /// <returns>한 행이 바뀌었으면 true</returns>
        public bool ChangePassword(string newPassword)
        {
            string query = string.Format("update {0} set USRPW = ? where USRID = ?", DUBUSRIF);

            if (this.ExecCommand(query, DbType.OleDb, newPassword, this.ID) != 1)
                return false;

            this.Password = newPassword;
            return true;
        }
        #endregion

        #region 메서드 : ExecCommand(string query, DbType type, params object[] values)
        /// <summary>
        /// 값을 매개변수 (?) 로 넘기는 명령을 수행합니다. 값을 다룰 수 있는 연결만 재정의합니다
        /// (DataBase 는 OleDb 매개변수로 나르고, WebService 는 값을 ? 자리에 넣습니다).
        /// </summary>
        /// <param name="query">쿼리문 (값 자리는 ?)</param>
        /// <param name="type">DB타입</param>
        /// <param name="values">? 자리에 차례로 들어갈 값</param>
        /// <returns>쿼리 수행 결과 줄 수, 실패하면 -1</returns>
        protected virtual int ExecCommand(string query, DbType type, params object[] values)
        {
            throw new NotSupportedException(this.Info + " 에서는 매개변수가 있는 명령을 수행 할 수 없습니다.");
        }
        #endregion

        #region 메서드 : ExecDataSet(string tableName, string query, DbType type, params object[] values)
        /// <summary>
        /// 값을 매개변수 (?) 로 넘기는 조회를 수행합니다. 값을 ? 자리에 넣는 WebService 만 재정의합니다.
        /// </summary>
        /// <param name="tableName">테이블이름</param>
        /// <param name="query">쿼리문 (값 자리는 ?)</param>
        /// <param name="type">DB타입</param>
        /// <param name="values">? 자리에 차례로 들어갈 값</param>
        /// <returns>쿼리문의 결과로 쓰여진 DataTable</returns>
        protected virtual DataTable ExecDataSet(string tableName, string query, DbType type, params object[] values)
        {
            throw new NotSupportedException(this.Info + " 에서는 매개변수가 있는 조회를 수행 할 수 없습니다.");
        }
        #endregion

        #region 메서드 : SingleSelectQuery(string query, string DataTableName, params object[] values)
        /// <summary>
        /// 값을 매개변수 (?) 로 넘겨 조회합니다.
        /// </summary>
        /// <param name="query">쿼리문 (값 자리는 ?)</param>
        /// <param name="DataTableName">테이블이름</param>
        /// <param name="values">? 자리에 차례로 들어갈 값</param>
        /// <returns>조회 결과</returns>
        public DataTable SingleSelectQuery(string query, string DataTableName, params object[] values)
        {
            return this.ExecDataSet(DataTableName, query, DbType.OleDb, values);
        }
        #endregion

        #region 메서드 : SingleUpdateQuery(string query, params object[] values)
        /// <summary>
        /// 값을 매개변수 (?) 로 넘겨 명령을 수행합니다.
        /// </summary>
        /// <param name="query">쿼리문 (값 자리는 ?)</param>
        /// <param name="values">? 자리에 차례로 들어갈 값</param>
        /// <returns>수행했으면 true</returns>
        public bool SingleUpdateQuery(string query, params object[] values)
        {
            try
            {
                return this.ExecCommand(query, DbType.OleDb, values) != -1;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
