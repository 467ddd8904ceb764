namespace COSFIM.Provider
{
    /// <summary>
    /// 모형 종류
    /// </summary>
    public enum ModelType { Cosfim, Fldwav, Mihogang = Cosfim, FLDWAV = Fldwav };

    /// <summary>
    /// 데이터 제공자 종류
    /// </summary>
    public enum ProviderType { WebService, DataBase, OffLine, DevexpressIO = WebService };
    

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
        Failed,

        /// <summary>
        /// 비밀번호를 바꾸어야 함
        /// </summary>
        ChangePassword,

        /// <summary>
        /// 서버가 응답하지 않음 (Nothing 과 같은 값)
        /// </summary>
        Down = Nothing,

        /// <summary>
        /// 비밀번호가 틀림 (WrongPassword 와 같은 값)
        /// </summary>
        NullPW = WrongPassword,

        /// <summary>
        /// 비밀번호가 틀림 (WrongPassword 와 같은 값)
        /// </summary>
        PasswordCheckFailed = WrongPassword,

        /// <summary>
        /// 사용자 ID가 틀림 (WrongId 와 같은 값)
        /// </summary>
        NullID = WrongId,

        /// <summary>
        /// 사용자 ID가 틀림 (WrongId 와 같은 값)
        /// </summary>
        IDCheckFailed = WrongId,

        /// <summary>
        /// 실행 권한이 없음 (NotPower 와 같은 값)
        /// </summary>
        NoAuth = NotPower,

        /// <summary>
        /// 실행 권한이 없음 (NotPower 와 같은 값)
        /// </summary>
        PermissionDenied = NotPower,

        /// <summary>
        /// 올바른 사용자 ID 와 비밀번호를 입력함 (Sucess 와 같은 값)
        /// </summary>
        Success = Sucess,

        /// <summary>
        /// 시스템 오류 (Failed 와 같은 값)
        /// </summary>
        Fail = Failed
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
        태풍형 = 9,

        /// <summary>
        /// 시뮬레이터 관리자용 버전
        /// </summary>
        Admin = 10,

        /// <summary>
        /// COSFIM Manual 버전 (COSFIM_MANUAL 과 같은 값)
        /// </summary>
        MANUAL = COSFIM_MANUAL,

        /// <summary>
        /// FLDWAV Manual 버전 (FLDWAV_MANUAL 과 같은 값)
        /// </summary>
        FLDWAV_Manual = FLDWAV_MANUAL,

        /// <summary>
        /// 시뮬레이터 Manual 버전 (SIMULATOR_MANUAL 과 같은 값)
        /// </summary>
        Simulator = SIMULATOR_MANUAL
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
        SubNormal = 30,

        /// <summary>
        /// 수계(유역) 단위 권한을 가진 사용자 : 권한목록에 수계코드가 들어 있음
        /// </summary>
        PowDic = 40,

        /// <summary>
        /// 관리자 (Administrator 와 같은 값)
        /// </summary>
        Admin = Administrator,

        /// <summary>
        /// 운영자 (Administrator 와 같은 값)
        /// </summary>
        운영자 = Administrator,

        /// <summary>
        /// 모든 댐을 다루는 사용자 (Administrator 와 같은 값)
        /// </summary>
        LOP = Administrator,

        /// <summary>
        /// 시뮬레이터 상위 관리자 (Administrator 와 같은 값)
        /// </summary>
        SuperManager = Administrator,

        /// <summary>
        /// 시뮬레이터 관리자 (Master 와 같은 값)
        /// </summary>
        Manager = Master,

        /// <summary>
        /// 댐 단위 권한을 가진 사용자 (Normal 과 같은 값)
        /// </summary>
        Dam = Normal,

        /// <summary>
        /// 준회원 (SubNormal 과 같은 값)
        /// </summary>
        Student = SubNormal,

        /// <summary>
        /// 유역 단위 권한을 가진 사용자 (PowDic 과 같은 값)
        /// </summary>
        User = PowDic,

        /// <summary>
        /// 수계 단위 권한을 가진 사용자 (PowDic 과 같은 값)
        /// </summary>
        LORT = PowDic,

        /// <summary>
        /// 유역 단위 권한을 가진 시뮬레이터 사용자 (PowDic 과 같은 값)
        /// </summary>
        Hydraulic = PowDic
    }
}
