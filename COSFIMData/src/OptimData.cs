/*
 * Holds the optimisation settings of a run as plain get/set values: the OptimMethod, the
 * StandardEquation and an integer range, with no checks or defaults of its own.
 */
using DRARODOR.Data;

namespace COSFIM.Data
{
    public class OptimData : IDataObject
    {
        private OptimMethod method;
        private StandardEquation equation;
        private int optimRange;

        public OptimMethod Method
        {
            get { return method; }
            set { method = value; }
        }

        public StandardEquation Equation
        {
            get { return equation; }
            set { equation = value; }
        }

        public int OptimRange
        {
            get { return optimRange; }
            set { optimRange = value; }
        }
    }
}
