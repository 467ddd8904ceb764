namespace FLDWAV.Forms
{
    using System;
    using COSFIM.Controls;
    using COSFIM.Data;
    using Steema.TeeChart;

    /// <summary>
    /// 수위관리표 Axis 관리 class
    /// </summary>
    class SectionWaterLevelAxisManager : BaseAxisManager
    {
        private double maxValue;
        private double minValue;

        /// <summary>
        /// SectionWaterLevelAxisManager constructor 
        /// </summary>
        /// <param name="maxValue">최대관리수위</param>
        /// <param name="minValue">최소관리수위</param>
        public SectionWaterLevelAxisManager(double maxValue, double minValue) : base()
        {
            this.maxValue = maxValue;
            this.minValue = minValue;
        }

        /// <summary>
        /// 고수위일 경우, 최대관리수위보다 관측자료가 높으면 최대값을 관측자료의
        /// 최대값으로 지정한다.
        /// 저수위 경우는 최소관리수위와 비교하여 더 낮은 수위를 설정
        /// </summary>
        /// <param name="axis">axis 기본 data</param>
        public override void Calc(Steema.TeeChart.Axis axis)
        {
            // automatic ajust is OFF
            axis.Automatic = false;

            // 관측자료의 최대수위가 경보 최대수위보다 높으면 
            // 경보수위 최대치를 관측수위 최대치로 교환
            if (this.maxValue < axis.MaxYValue)
            {
                // The axis spans whichever is wider, the managed levels or the data, so both
                // warning levels and all observed values stay on the chart.
                axis.Maximum = axis.MaxYValue;
            }
            else
            {
                axis.Maximum = this.maxValue;
            }

            // 관측자료의 최소치 > 경보수위 최소치
            if (this.minValue > axis.MinYValue)
            {
                axis.Minimum = axis.MinYValue;
            }
            else
            {
                axis.Minimum = this.minValue;
            }

            // 범위를 위아래로 1/6씩 확장
            double value = axis.Maximum - axis.Minimum;
            // The range is measured before either end moves, so both ends grow by the same amount.
            // For example, 2..12 gives a range of 10, and each end moves by about 1.67, to
            // 0.33..13.67.
            axis.Maximum = (value / 6) + axis.Maximum;
            axis.Minimum = axis.Minimum - (value / 6) * 1;

            // 눈금 계산
            axis.Minimum = this.CalcMin(axis.Minimum);
            // This must follow the rounding of Minimum, because the step is measured from the
            // rounded minimum.
            axis.Increment = this.CalcIncrement(axis.Minimum, axis.Maximum);
            // The extended maximum is replaced here. The axis always ends exactly six steps above
            // the rounded minimum.
            axis.Maximum = axis.Minimum + this.CalcMax(axis.Increment);
        }

        /// <summary>
        /// min value를 계산한다.
        /// </summary>
        /// <param name="minValue">minimum value</param>
        /// <returns></returns>
        protected override double CalcMin(double minValue)
        {
            // Magnitudes up to 1 keep one decimal, so small levels do not collapse to zero.
            if (Math.Abs(minValue) > 1)
            {
                minValue = Math.Floor(minValue);
            }
            else
            {
                minValue = Math.Floor(minValue * 10) / 10;
            }

            return minValue;
        }
        
        /// <summary>
        /// max value를 계산한다.
        /// </summary>
        /// <param name="increment">increment value</param>
        /// <returns></returns>
        protected override double CalcMax(double increment)
        {
            // Six must match the divisor in CalcIncrement, or the last step no longer reaches the
            // top of the range.
            return increment * 6;
        }

        /// <summary>
        /// increment value를 계산한다.
        /// </summary>
        /// <param name="minValue">minimum value</param>
        /// <param name="maxValue">maximum value</param>
        /// <returns></returns>
        protected override double CalcIncrement(double minValue, double maxValue)
        {
            double increment = (maxValue - minValue) / 6;
            if (Math.Abs(increment) > 1)
            {
                // Adding half a unit (or 0.05 below 1) before rounding biases the step upward, so
                // six steps tend to cover the extended range.
                increment = this.Round(increment + 0.5, 0);
            }
            else
            {
                increment = this.Round(increment + 0.05, 1);
            }

            return increment;
        }
    }
}
