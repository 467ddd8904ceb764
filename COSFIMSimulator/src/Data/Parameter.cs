/*
 * Holds one timed parameter set: a timestamp, rainfall validity and channel trace settings, and a
 * table whose rows each hold exactly 8 doubles. The constructor and the Value setter copy the
 * incoming rows, while the getter hands out the internal array, so ParameterList fills values by
 * writing through it.
 */
using System;

namespace COSFIMSimulator.Data
{
    public class Parameter
    {
        private double[][] value;
        /// <summary>
        /// Set to the moment of creation, which is what the parameterless constructor leaves in
        /// place.
        /// </summary>
        private DateTime time = DateTime.Now;
        private COSFIM.Data.ValidityRainfall validityRainfall = COSFIM.Data.ValidityRainfall.Y;
        private COSFIM.Data.ChannelTraceMethod channelTraceMethod = COSFIM.Data.ChannelTraceMethod.Nomal;
        /// <summary>
        /// Twelve-digit minute-precision pattern; ParameterList writes and parses the same pattern
        /// literally rather than through this constant.
        /// </summary>
        public const string DateFormat = "yyyyMMddHHmm";
        public Parameter()
        { }
        /// <param name="time"></param>
        /// <param name="value"></param>
        public Parameter(DateTime time, double[][] value)
        {
            this.time = time;
            // Copies the first 8 elements of each row: a longer row is cut to 8, a row shorter
            // than 8 makes Array.Copy throw, and a null array throws on Length.
            this.value = new double[value.Length][];
            for (int i = 0; i < this.value.Length; i++)
            {
                this.value[i] = new double[8];
                Array.Copy(value[i], this.value[i], 8);
            }
        }
        #region Properties
        public COSFIM.Data.ValidityRainfall ValidityRainfall
        {
            get
            {
                return this.validityRainfall;
            }
            set
            {
                this.validityRainfall = value;
            }
        }
        public COSFIM.Data.ChannelTraceMethod ChannelTraceMethod
        {
            get
            {
                return this.channelTraceMethod;
            }
            set
            {
                this.channelTraceMethod = value;
            }
        }
        public DateTime Time
        {
            get { return this.time; }
            set { this.time = value; }
        }
        public double[][] Value
        {
            // Returns the live array, not a copy, so element writes change this Parameter.
            get
            {
                return this.value;
            }
            set
            {
                // Same 8-column copy rule as the constructor, so the caller's array is not shared
                // afterwards.
                this.value = new double[value.Length][];
                for (int i = 0; i < this.value.Length; i++)
                {
                    this.value[i] = new double[8];
                    Array.Copy(value[i], this.value[i], 8);
                }
            }
        }
        #endregion
    }
}
