using System;
using System.Linq;
using System.Text;

namespace FLDWAV.Data
{
    /// <summary>
    /// 측정 단면 세트입니다.
    /// </summary>
    partial class RealSection
    {
        #region 자료
        string _name;
        int _number;
        double _planWL;

        /// <summary>
        /// HS and BS must stay the same length, because Count and ToString rely on it. The HS and
        /// BS setters do not enforce this.
        /// </summary>
        double[] hs;
        double[] bs;
        #endregion
        #region 속성
        /// <summary>
        /// 이 단면의 측정 개수를 가져오거나 설정합니다.
        /// </summary>
        public int Count
        {
            // Count reads only the length of hs.
            get { return hs.Length; }
            set
            {
                if (Count == value)
                    return;
                // Resizes both arrays, keeping the first min(old, new) entries; new slots are
                // zero. Going from 3 to 5 keeps three pairs and adds two zero pairs, and going
                // from 5 to 3 drops the last two.
                double[] values = new double[value];
                double[] values2 = new double[value];
                int count = value < hs.Length ? value : hs.Length;

                Array.Copy(hs, values, count);
                Array.Copy(bs, values2, count);

                hs = values;
                bs = values2;
            }
        }
        /// <summary>
        /// 이 단면의 이름을 가져오거나 설정합니다.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 이 단면의 단면 번호를 가져오거나 설정합니다.
        /// </summary>
        public int Number
        {
            get { return _number; }
            set { _number = value; }
        }
        /// <summary>
        /// 이 단면의 계획 수위를 가져오거나 설정합니다.
        /// </summary>
        public double PlanWL
        {
            get { return _planWL; }
            set { _planWL = value; }
        }
        /// <summary>
        /// 이 단면의 각 폭에 대한 수심을 가져오거나 설정합니다.
        /// </summary>
        public double[] HS
        {
            get { return hs; }
            set { hs = value; }
        }
        /// <summary>
        /// 이 단면의 수심에 대한 폭 리스트를 가져오거나 설정합니다.
        /// </summary>
        public double[] BS
        {
            get { return bs; }
            set { bs = value; }
        }
        #endregion
        #region 초기화
        /// <summary>
        /// Name stays null and Number and PlanWL stay zero until set.
        /// </summary>
        internal RealSection(int arrayCount)
        {
            hs = new double[arrayCount];
            bs = new double[arrayCount];
        }
        /// <summary>
        /// FLDWAV.Data.RealSection 인스턴스를 초기화 합니다.
        /// </summary>
        /// <param name="arrayCount">이 단면이 정의하는 배열의 길이</param>
        /// <param name="name">이 단면의 이름</param>
        /// <param name="number">이 단면의 번호</param>
        /// <param name="planWL">이 단면의 계획 수위</param>
        public RealSection(int arrayCount, string name, int number, double planWL)
            : this(arrayCount)
        {
            _name = name;
            _number = number;
            _planWL = planWL;

        }
        #endregion
        #region 메소드
        /// <summary>
        /// 현재 개체를 표현하는 문자열을 반환합니다.
        /// </summary>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            // The header is the name and the plan water level to two decimals, such as "A 0.00"
            // when PlanWL is unset. Number is not written.
            ret.AppendFormat("{0} {1}", _name, _planWL.ToString("0.00"));
            ret.AppendLine();

            // A depth row comes first, then a width row, with each value right-aligned in 11
            // characters: 12.5 gives "      12.50". The decimal separator follows the current
            // culture.
            for (int i = 0; i < bs.Length; i++)
                ret.Append(hs[i].ToString("0.00").PadLeft(11));

            ret.AppendLine();

            for (int i = 0; i < hs.Length; i++)
                ret.Append(bs[i].ToString("0.00").PadLeft(11));

            ret.AppendLine();

            return ret.ToString();
        }
        #endregion
    }
}
