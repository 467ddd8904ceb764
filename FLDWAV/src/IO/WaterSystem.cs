namespace FLDWAV.IO
{
    /// <summary>
    /// Identifies one river system and the file codes it is stored under.
    /// </summary>
    public struct WaterSystem
    {
        /// <summary>
        /// 수계명
        /// </summary>
        public string Name;
        /// <summary>
        /// 수계 코드
        /// </summary>
        public int Code;
        /// <summary>
        /// 부모 파일 코드
        /// </summary>
        public string ParentFileCode;
        /// <summary>
        /// 파일 코드
        /// </summary>
        public string FileCode;
        /// <summary>
        /// KRCHT 수
        /// </summary>
        public int KrchtCount;
    }
}
