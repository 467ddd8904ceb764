using System;

namespace COSFIM.IO
{
    /// <summary>
    /// BLC 파일의 데이터에 대한 메모리 형태를 표현한 아노닉 객체이다.
    /// </summary>
    public class BLCData
    {
        /// <summary>
        /// NULLValue, 설정 안된 워닝 값과 시그널 값등에 썵.
        /// </summary>
        public const double NullValue = -999;
        /// <summary>
        /// 자료의 이름
        /// </summary>
        public string Name;
        /// <summary>
        /// 채널번호(Type == WLSTN 일경우 사용됨)
        /// </summary>
        public int ChannelNumber;
        /// <summary>
        /// 자료의 코드(잘은 모르겠지만 자료를 구별하기 위한 용도같긴함)
        /// </summary>
        public int Code;
        /// <summary>
        /// 자료의 유형(BLC SPEC 파일의 대분류)
        /// </summary>
        public BLCType Type;
        /// <summary>
        /// WLSTN 인경우 유입량에 따라 주의함
        /// </summary>
        public double Warning;
        /// <summary>
        /// WLSTN 인경우 주의보
        /// </summary>
        public double Signal;
        /// <summary>
        /// WLSTN 인경우 홍수주의보
        /// </summary>
        public double Flood;

        /// <summary>
        /// The three WLSTN thresholds start as NullValue so unset values can be told apart from a
        /// real 0.
        /// </summary>
        public BLCData(BLCType type)
        {
            this.Type = type;
            Warning = NullValue;
            Signal = NullValue;
            Flood = NullValue;
        }
    }


}
