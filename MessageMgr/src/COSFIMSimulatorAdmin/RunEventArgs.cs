using System;

namespace COSFIMSimulatorAdmin
{
    /// <summary>
    /// 결과 목록(ListForm)에서 "수행"을 누른 훈련 결과: 결과 번호, 수계 이름, 댐 이름
    /// </summary>
    public class RunEventArgs : EventArgs
    {
        private string seqNo;
        private string waterSystemName;
        private string damName;

        /// <summary>
        /// 결과 번호(DUBIMTRBINFL.SEQNO), 수계 이름, 댐 이름으로 만든다.
        /// </summary>
        public RunEventArgs(string seqNo, string waterSystemName, string damName)
        {
            this.seqNo = seqNo;
            this.waterSystemName = waterSystemName;
            this.damName = damName;
        }

        /// <summary>
        /// 결과 번호
        /// </summary>
        public string SeqNo
        {
            get { return seqNo; }
        }

        /// <summary>
        /// 수계 이름
        /// </summary>
        public string WaterSystemName
        {
            get { return waterSystemName; }
        }

        /// <summary>
        /// 댐 이름("하류"일 수 있다)
        /// </summary>
        public string DamName
        {
            get { return damName; }
        }
    }
}
