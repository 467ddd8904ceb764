namespace COSFIM.Provider
{
    /// <summary>
    /// COSFIM Provider의 팩터리 클래스입니다.
    /// </summary>
    public class ProviderFactory
    {
        /// <summary>
        /// 지정된 타입의 프로바이더 인스턴스를 초기화 합니다.
        /// </summary>
        /// <param name="type">프로바이더 타입</param>
        /// <returns>BaseProvider 클래스의 인스턴스</returns>
        public static BaseProvider Create(ProviderType type)
        {
            switch (type)
            {
                case ProviderType.WebService:
                    return new WebServiceProvider();
                case ProviderType.DataBase:
                    return new DataBaseProvider();
                case ProviderType.OffLine:
                // Unknown types fall through to the offline provider. The online providers read
                // their source files in their constructors.
                default:
                    return new FileProvider();
            }
        }
    }
}
