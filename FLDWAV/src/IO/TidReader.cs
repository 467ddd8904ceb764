/*
 * Loads a text file as a list of timestamped values. Parse first looks for the first line starting
 * with "#" and keeps the text after its "=", with any "!" comment removed, as Express. Every later
 * line with more than five whitespace-separated fields becomes one entry: year, month, day, hour,
 * minute, then the value. If there is no "#" line, entries are read from the first line on.
 */
using System;
using System.Collections.Generic;
using System.IO;

using DRARODOR;
using DRARODOR.IO;

namespace FLDWAV.IO
{
    class TidReader : List<TidData>
    {
        string express;

        public TidReader( string filePath )
        {
            Parse( DRARODOR.IO.StreamReader.Open( filePath ).ReadLines() );
        }

        void Parse( string[] lines )
        {
            int idx = GetExpressIndex( lines );

            if ( idx != -1 )
            {
                this.express = lines[idx];
                int commentIdx;

                // The "!" comment is cut off before searching for "=", so an "=" inside the
                // comment is never used; "# a = Q1 ! x" becomes "Q1".
                commentIdx = this.express.IndexOf( '!' );
                if ( commentIdx > -1 ) this.express = this.express.Remove( commentIdx ).Trim();
                commentIdx = this.express.IndexOf( '=' );
                if ( commentIdx > -1 ) this.express = this.express.Substring( commentIdx + 1, this.express.Length - commentIdx - 1 ).Trim();
            }

            while ( true )
            {
                idx++;
                if ( lines.Length == idx ) break;

                string line = lines[idx];

                string[] sl = line.Split( new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries );

                // Lines with five or fewer fields are skipped, and fields after the sixth are
                // ignored; a token that is not a number makes Parse throw.
                if ( sl.Length > 5 )
                {
                    DateTime date = new DateTime( int.Parse( sl[0] ), int.Parse( sl[1] ), int.Parse( sl[2] ), int.Parse( sl[3] ), int.Parse( sl[4] ), 0 );
                    double value = double.Parse( sl[5] );

                    this.Add( new TidData( date, value ) );
                }
            }
        }

        int GetExpressIndex( string[] lines )
        {
            int i = 0;

            while ( true )
            {
                if ( lines.Length == i ) break;
                if ( lines[i].StartsWith( "#" ) ) return i;
                i++;
            }

            return -1;
        }

        public string Express
        {
            get { return this.express; }
        }

        /// <summary>
        /// Hides the List indexer with a get-only version, so callers cannot replace items through
        /// it.
        /// </summary>
        public new TidData this[int index]
        {
            get
            {
                return base[index];
            }
        }
    }

    struct TidData
    {
        public DateTime Date;
        public double Value;

        public TidData( DateTime date, double value )
        {
            this.Date = date;
            this.Value = value;
        }
    }
}
