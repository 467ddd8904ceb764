using System;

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
        /// 값을 매개변수 (?) 로 넘기는 명령을 수행합니다. 매개변수를 나를 수 있는 연결만 재정의합니다.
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
    }
}
