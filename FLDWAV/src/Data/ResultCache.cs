namespace FLDWAV.Data
{
    /// <summary>
    /// 수리모형 결과 파일 (OWL, OQT, OVT, FLD) 을 읽은 자료를 보관합니다.
    /// </summary>
    internal class ResultCache
    {
        /// <summary>수위 결과 (OWL) 를 가져오거나 설정합니다.</summary>
        public DRARODOR.COSFIM.Data OWLData { get; set; }

        /// <summary>유량 결과 (OQT) 를 가져오거나 설정합니다.</summary>
        public DRARODOR.COSFIM.Data OQTData { get; set; }

        /// <summary>유속 결과 (OVT) 를 가져오거나 설정합니다.</summary>
        public DRARODOR.COSFIM.Data OVTData { get; set; }

        /// <summary>주요지점 관측 자료 (MF.FLD) 를 가져오거나 설정합니다.</summary>
        public DRARODOR.COSFIM.Data FLDData { get; set; }

        /// <summary>
        /// 보관한 결과를 모두 지웁니다. 다음 읽기에서 파일을 다시 읽습니다.
        /// </summary>
        public void Clear()
        {
            this.OWLData = null;
            this.OQTData = null;
            this.OVTData = null;
            this.FLDData = null;
        }
    }
}
