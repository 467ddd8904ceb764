using COSFIM.Controls;
using DRARODOR.Forms;
using FLDWAV.Data;

namespace FLDWAV.Forms
{
    /// <summary>
    /// 한 단면의 결과 그래프 창 (동적결과, 횡단도, 수위-유량) 의 기반 클래스입니다. 수계와 단면번호를
    /// 기억하여 <see cref="ReDraw"/> 로 다시 그리고, 사용자가 고정한 좌우 축 값을 보관합니다.
    /// </summary>
    internal class BaseGraph : BaseForm
    {
        private River river;
        private int sectionNumber;
        private readonly AxisData leftAxis = new AxisData();
        private readonly AxisData rightAxis = new AxisData();

        /// <summary>
        /// 수계의 지정 단면 결과로 그래프를 그립니다. 파생 클래스는 이 메서드를 먼저 호출합니다.
        /// </summary>
        /// <param name="river">수계</param>
        /// <param name="sectionNumber">단면번호 (1 부터)</param>
        public virtual void DataBinding(River river, int sectionNumber)
        {
            this.river = river;
            this.sectionNumber = sectionNumber;
        }

        /// <summary>
        /// 기억한 수계와 단면번호로 다시 그립니다.
        /// </summary>
        public void ReDraw()
        {
            if (this.river != null)
                this.DataBinding(this.river, this.sectionNumber);
        }

        /// <summary>그래프의 수계를 가져옵니다.</summary>
        public River River
        {
            get { return this.river; }
        }

        /// <summary>그래프의 단면번호를 가져옵니다.</summary>
        public int SectionNumber
        {
            get { return this.sectionNumber; }
        }

        /// <summary>그래프의 수계 이름을 가져옵니다. 수계가 없으면 빈 문자열입니다.</summary>
        public string WaterSystemName
        {
            get { return this.river == null ? string.Empty : this.river.Name; }
        }

        /// <summary>창 제목을 가져오거나 설정합니다.</summary>
        protected virtual string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>좌측 축의 고정 값을 가져옵니다.</summary>
        protected AxisData LeftAxis
        {
            get { return this.leftAxis; }
        }

        /// <summary>우측 (또는 아래) 축의 고정 값을 가져옵니다.</summary>
        protected AxisData RightAxis
        {
            get { return this.rightAxis; }
        }
    }
}
