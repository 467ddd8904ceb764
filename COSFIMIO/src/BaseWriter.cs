/*
 * Base for writers that open a StreamWriter on the given path at construction and leave the output
 * format to the subclass's Write. A subclass can use the start and current dates passed to the
 * second constructor, and a DataSet assigned after construction.
 */
using System.Data;
using DRARODOR.IO;

namespace COSFIM.IO
{
    public abstract class BaseWriter
    {
        protected const int NULLVALUE = 0;

        private DRARODOR.TextStreamWriter writer;
        private DRARODOR.Data.SimpleDateTime start;
        private DRARODOR.Data.SimpleDateTime current;
        private DataSet dataSet;

        public abstract void Write();

        /// <summary>
        /// Leaves StartDate and CurrentDate unset; use the other constructor or the setters when
        /// Write needs them.
        /// </summary>
        protected BaseWriter(string filePath)
        {
            writer = new StreamWriter(filePath);
        }

        protected BaseWriter(string filePath, DRARODOR.Data.SimpleDateTime startDate
            , DRARODOR.Data.SimpleDateTime currentDate)
        {
            writer = new StreamWriter(filePath);

            start = startDate;
            current = currentDate;
        }

        public DRARODOR.TextStreamWriter Writer
        {
            get { return writer; }
            set { writer = value; }
        }

        public DRARODOR.Data.SimpleDateTime StartDate
        {
            get { return start; }
            set { start = value; }
        }

        protected DRARODOR.Data.SimpleDateTime CurrentDate
        {
            get { return current; }
            set { current = value; }
        }

        public DataSet DataSet
        {
            get { return dataSet; }
            set { dataSet = value; }
        }
    }
}
