namespace COSFIM
{
    /// <summary>
    /// 로그인 창에서 저장해 두는 로그인 정보 (C:\COSFIM\GUI\SYSTEMFILE\Login.txt)
    /// </summary>
    public class LoginData
    {
        private string id = string.Empty;
        private int serverIndex;
        private int dataBaseIndex;
        private bool isSaved;

        /// <summary>
        /// 사용자 ID
        /// </summary>
        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 서버접근 방법 (COSFIM.Provider.ProviderType 의 값)
        /// </summary>
        public int ServerIndex
        {
            get { return serverIndex; }
            set { serverIndex = value; }
        }

        /// <summary>
        /// 데이터베이스 (데이터 원본 목록의 위치)
        /// </summary>
        public int DataBaseIndex
        {
            get { return dataBaseIndex; }
            set { dataBaseIndex = value; }
        }

        /// <summary>
        /// 로그인 정보를 저장하는지
        /// </summary>
        public bool IsSaved
        {
            get { return isSaved; }
            set { isSaved = value; }
        }
    }
}
