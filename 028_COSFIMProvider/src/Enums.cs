namespace COSFIM.Provider
{
    /// <summary>
    /// 모형 종류
    /// </summary>
    public enum ModelType { Cosfim, Fldwav };

    /// <summary>
    /// 데이터 제공자 종류
    /// </summary>
    public enum ProviderType { WebService, DataBase, OffLine };
    

    /// <summary>
    /// 로그인 시도의 결과를 나타냅니다.
    /// </summary>
    public enum LoginCheck
    {
        /// <summary>
        /// 사용자 ID와 비밀번호를 모두 검사하기 전이거나 알 수 없는 이유에 의해 발생된 오류
        /// </summary>
        Nothing,

        /// <summary>
        /// 비밀번호가 틀림
        /// </summary>
        WrongPassword,

        /// <summary>
        /// 사용자 ID가 틀림
        /// </summary>
        WrongId,

        /// <summary>
        /// 실행 권한이 없음 (DB에 사용자가 등록되지 않았거나 실행 권한이 없음)
        /// </summary>
        NotPower,

        /// <summary>
        /// 올바른 사용자 ID 와 비밀번호를 입력함
        /// </summary>
        Sucess,

        /// <summary>
        /// ID, Password를 DB에서 찾을 수 없는 경우
        /// </summary>
        Failed
    }

    /// <summary>
    /// 버전 종류
    /// </summary>
    public enum VersionType
    {
        /// <summary>
        /// 프로그램 버전
        /// </summary>
        Application = 1,

        /// <summary>
        /// COSFIM DB 버전
        /// </summary>
        COSFIM = 2,

        /// <summary>
        /// FLDWAV DB 버전
        /// </summary>
        FLDWAV = 3,

        /// <summary>
        /// COSFIM Manual 버전
        /// </summary>
        COSFIM_MANUAL = 4,

        /// <summary>
        /// FLDWAV Manual 버전
        /// </summary>
        FLDWAV_MANUAL = 5,

        /// <summary>
        /// 시뮬레이터 Manual 버전
        /// </summary>
        SIMULATOR_MANUAL = 6,

        /// <summary>
        /// 전선형 버전
        /// </summary>
        전선형 = 7,

        /// <summary>
        /// 돌발형 버전
        /// </summary>
        돌발형 = 8,

        /// <summary>
        /// 태풍형 버전
        /// </summary>
        태풍형 = 9
    }

    /// <summary>
    /// 사용자의 지위 또는 권한
    /// </summary>
    public enum Power
    {
        /// <summary>
        /// 관리자
        /// </summary>
        Administrator = 0,

        /// <summary>
        /// 주요계산
        /// </summary>
        Master = 10,

        /// <summary>
        /// 일반사용자
        /// </summary>
        Normal = 20,

        /// <summary>
        /// 하위일반사용자
        /// </summary>
        SubNormal = 30
    }
}
