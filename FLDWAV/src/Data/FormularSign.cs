namespace FLDWAV.Data
{
#if false // 쓰이는 열거형은 StreamSet.cs 의 것입니다 (BoundaryConditionEditor 의 +/-, 하도/소유역, 유입량/유출량).
    /// <summary>
    /// 수식 부호
    /// </summary>
    public enum FormularSign
    {
        Add = 0,
        Subtract = 1,
        Or = 2
    }

    /// <summary>
    /// 유역 유형
    /// </summary>
    public enum BasinType
    {
        None = 0,
        Basin = 1,
        FlowRate = 2
    }

    /// <summary>
    /// 유량 유형
    /// </summary>
    public enum FluxType

    {
        Real = 0,
        Forcast = 1,
        Last = 2
    }
#endif

    /// <summary>
    /// 수식을 표현하는 클래스
    /// </summary>
    public class Formular
    {
        /// <summary>
        /// One term of a flow expression: its sign, the basin or flow-rate source with its number,
        /// and which flux series to use.
        /// </summary>
        private FormularSign sign;
        private BasinType basinType;
        private int number;
        private FluxType fluxType;

        public Formular(FormularSign sign, BasinType basinType, int number, FluxType fluxType)
        {
            this.sign = sign;
            this.basinType = basinType;
            this.number = number;
            this.fluxType = fluxType;
        }
        #region Properties

        public FormularSign Sign
        {
            get { return this.sign; }
            set { this.sign = value; }
        }

        public BasinType BasinType
        {
            get { return this.basinType; }
            set { this.basinType = value; }
        }
        
        public int Number
        {
            get { return this.number; }
            set { this.number = value; }
        }

        public FluxType FluxType
        {
            get { return this.fluxType; }
            set { this.fluxType = value; }
        }

        #endregion
    }
}
