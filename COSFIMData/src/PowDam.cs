/*
 * Holds one dam's settings and moves them to and from a line-based text form. Parse reads the
 * name, arrival rate, the up/always/down values and max from a string array, using an index passed
 * by ref, and then hands the same index to DamPattern.Parse. ToString writes those fields back in
 * the same order. HPOBSOUT, ArrivalHour, Code and Line1 to Line3 live only in memory and move
 * between instances through the copy constructor and ReLoad.
 */
using System;
using System.Text;
using DRARODOR;
using Exception = System.Exception;
using DRARODOR.Data;

namespace COSFIM.Data
{
    public class PowDam : IDataObject
    {
        private bool hpOBsOut;
        private double arrivalHour;
        private String name = string.Empty;
        private int code;
        private double arrivalRate;
        private double up;
        private double always;
        private double down;
        private double max;
        /// <summary>
        /// Starts as a new instance so that Parse can call damPattern.Parse and ToString can append
        /// it on a freshly constructed object.
        /// </summary>
        private DamPattern damPattern = new DamPattern();

        /// <summary>
        /// Line1 to Line3 are only stored and copied here; neither Parse nor ToString reads or
        /// writes them.
        /// </summary>
        private double line1;
        private double line2;
        private double line3;

        #region Constructor&Destructor
        public PowDam()
        {
            
        }

        /// <summary>
        /// DamPattern is copied by reference, so the clone and the source share one pattern object.
        /// </summary>
        protected PowDam(PowDam clone)
        {
            // Being protected, this constructor can be called only from PowDam or a derived class,
            // which makes it the copy path for subclasses.
            this.Always = clone.Always;
            this.ArrivalHour = clone.ArrivalHour;
            this.ArrivalRate = clone.ArrivalRate;
            this.Code = clone.Code;
            this.DamPattern = clone.DamPattern;
            this.Down = clone.Down;
            this.HPOBSOUT = clone.HPOBSOUT;
            this.Max = clone.Max;
            this.Name = clone.Name;
            this.Up = clone.Up;
            this.Line1 = clone.Line1;
            this.Line2 = clone.Line2;
            this.Line3 = clone.Line3;
            
            this.DamPattern = clone.DamPattern;
        }
        #endregion Constructor&Destructor

        /// <summary>
        /// Writes the name (with a leading space), the arrival rate, then up/always/down, max and
        /// the pattern, in the order Parse reads them. HPOBSOUT, ArrivalHour, Code and Line1 to
        /// Line3 are not written.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(" " + this.name);
            // The "0.0" format rounds to one decimal, so 12.34 is written as "12.3" and parses
            // back as 12.3, not the value held before. Both this formatting and Double.Parse
            // follow the current culture.
            builder.AppendLine(arrivalRate.ToString("0.0"));
            // Two decimals here, so 0.456 becomes "0.46". The line break is a literal "\r\n",
            // while the AppendLine calls use Environment.NewLine.
            builder.AppendFormat("{0} {1} {2}\r\n", up.ToString("0.00"),always.ToString("0.00"),down.ToString("0.00"));
            builder.AppendLine(max.ToString("0.0"));
            // Append(object) uses damPattern's own ToString, and no line break is added after it,
            // so the pattern's text decides how the output ends.
            builder.Append(damPattern);

            return builder.ToString();
        }

        /// <summary>
        /// Reads from lines starting at indexer and advances it past the consumed lines, including
        /// the pattern.
        /// </summary>
        public void Parse(string[] lines, ref int indexer)
        {
            try
            {
                string[] strs = null;
                // Each Validate call is given the number of fields it expects, 1 or 3, and updates
                // indexer, so these reads must stay in the same order as the lines ToString
                // writes.
                strs = ValidateHelper.Validate(lines, ref indexer, 1);
                name = strs[0];
                strs = ValidateHelper.Validate(lines, ref indexer, 1);
                // A non-numeric field makes Double.Parse throw, and the catch below wraps that
                // error with the current indexer.
                arrivalRate = Double.Parse(strs[0]);
                strs = ValidateHelper.Validate(lines, ref indexer, 3);
                up = Double.Parse(strs[0]);
                always = Double.Parse(strs[1]);
                down = Double.Parse(strs[2]);
                strs = ValidateHelper.Validate(lines, ref indexer, 1);
                max = Double.Parse(strs[0]);

                // The pattern is read from wherever indexer now points, so its lines must follow
                // the max line directly.
                damPattern.Parse(lines, ref indexer);
            }
            catch (Exception ex)
            {
                // Any parse error is rethrown with the line index reached so far.
                throw new COSFIM.IO.IOException( ex.Message , ex, indexer);
            }
        }

        #region Properties


        public bool HPOBSOUT
        {
            get { return hpOBsOut; }
            set { hpOBsOut = value; }
        }

        public double ArrivalHour
        {
            get { return arrivalHour; }
            set { arrivalHour = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int Code
        {
            get { return code; }
            set { code = value; }
        }

        public double ArrivalRate
        {
            get { return arrivalRate; }
            set { arrivalRate = value; }
        }

        public double Up
        {
            get { return up; }
            set { up = value; }
        }

        public double Always
        {
            get { return always; }
            set { always = value; }
        }

        public double Down
        {
            get { return down; }
            set { down = value; }
        }

        public double Max
        {
            get { return max; }
            set { max = value; }
        }

        public DamPattern DamPattern
        {
            get { return damPattern; }
            set { damPattern = value; }
        }

        public double Line1
        {
            get { return line1; }
            set { line1 = value; }
        }

        public double Line2
        {
            get { return line2; }
            set { line2 = value; }
        }

        public double Line3
        {
            get { return line3; }
            set { line3 = value; }
        }
        #endregion Properties

        /// <summary>
        /// Copies every field from powDam, with DamPattern shared by reference as in the copy
        /// constructor.
        /// </summary>
        internal void ReLoad(PowDam powDam)
        {
            // Unlike the copy constructor, this overwrites an existing instance, so any code that
            // already holds a reference to it sees the new values.
            this.Always = powDam.Always;
            this.ArrivalHour = powDam.ArrivalHour;
            this.ArrivalRate = powDam.ArrivalRate;
            this.Code = powDam.Code;
            this.DamPattern = powDam.DamPattern;
            this.Down = powDam.Down;
            this.HPOBSOUT = powDam.HPOBSOUT;
            this.Max = powDam.Max;
            this.Name = powDam.Name;
            this.Up = powDam.Up;
            this.DamPattern = powDam.DamPattern;
            this.Line1 = powDam.Line1;
            this.Line2 = powDam.Line2;
            this.Line3 = powDam.Line3;
        }
    }
}
