using System.Runtime.InteropServices;

namespace FLDWAV.IO
{
    /// <summary>
    /// Fldwav 결과 파일 *.rep 의 레포트 구조체
    /// * 주의 - 순수 백터 형으로만 구성되어야 합니다.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct RepData
    {
        /// <summary>수계</summary>
        public int RVR;
        /// <summary>단면(측점)</summary>
        public int SEC;
        /// <summary>ISS단면</summary>
        public bool ISSharp;
        /// <summary>거리(km)</summary>
        public double LOCATION;
        /// <summary>하상 높이(El.m)</summary>
        public double BOTTOM;
        public double TIME_MAX_WSEL;
        /// <summary>최고 수위(El.m)</summary>
        public double MAXWSEL;
        public double TIME_MAX_FLOW;
        /// <summary>최대 유량</summary>
        public double MAXFLOW;
        /// <summary>최대 유속</summary>
        public double MAXVEL;
    }
}
