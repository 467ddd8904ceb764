/*
 * Record of a simulation run with public fields for identifiers, time points, total hours and
 * ratio values; IsDownStream compares DamName with a fixed label.
 */
using DRARODOR.Data;

namespace COSFIMSimulator
{
    class InitData : IDataObject
    {
        public string SEQNO;
        public string WaterSystemName;
        public string DamName;
        public SimpleDateTime Start;
        public SimpleDateTime RealStart;
        public SimpleDateTime Current;
        public int TotalHour;
        public double Ratio;
        public double RandValue;

        public bool IsDownStream()
        {
            return DamName == "하류";
        }
    }
}
