/*
 * Defines the shared state for downstream boundary-condition calculators. A subclass receives a
 * file code, a start date, a count and a time unit once through the constructor and implements
 * Calculation to produce its result row. Only the start date can be changed after construction;
 * the other three values are read-only to subclasses.
 */
namespace FLDWAV.Data
{
    using System;
    using DRARODOR;
    using DRARODOR.COSFIM;
    
    internal abstract class BaseDownBoundaryCondition
    {
        private string fileCode;

        private DateTime startDate;

        private int count;

        private int timeUnit;


        /// <summary>
        /// Each concrete boundary condition builds and returns its own DataRow from the stored
        /// parameters.
        /// </summary>
        public abstract DataRow Calculation();


        protected BaseDownBoundaryCondition(string fileCode, DateTime date, int count, int timeUnit)
        {
            this.fileCode = fileCode;
            startDate = date;
            this.count = count;
            this.timeUnit = timeUnit;
        }

        protected string FileCode
        {
            get
            {
                return fileCode;
            }
        }

        /// <summary>
        /// This is the only setter, so a caller can move the start date and reuse the same instance
        /// for another Calculation run.
        /// </summary>
        internal DateTime StartDate
        {
            get
            {
                return startDate;
            }
            set
            {
                startDate = value;
            }
        }

        protected int Count
        {
            get
            {
                return count;
            }
        }

        protected int TimeUnit
        {
            get
            {
                return timeUnit;
            }
        }
    }
}
