/*
 * Produces a flood-forecast downstream boundary series by evaluating the TID file's expression
 * with h set to tide level and Q to upstream discharge. Tide records are read once into the static
 * ResultCache. Discharge comes from ChannelCondition.ResultCache after ReadOuFile loads it.
 */
using System;
using System.IO;

using DRARODOR.COSFIM;

using FLDWAV.IO;

namespace FLDWAV.Data
{
    /// <summary>
    /// 홍수 예측 시 경계조건
    /// </summary>
    internal class ForecastCondition : BaseDownBoundaryCondition
    {
        /// <summary>
        /// Set only when null, so after the first Calculation every instance and subclass uses the
        /// same tide records and expression.
        /// </summary>
        public static TidReader ResultCache;

        /// <summary>
        /// 생성자
        /// </summary>
		public ForecastCondition( string fileCode, DateTime date, int count, int timeUnit )
            : base( fileCode, date, count, timeUnit )
        {
        }

        /// <summary>
        /// 경계조건 생성
        /// </summary>
        /// <returns>생성된 경계조건</returns>
        public override DataRow Calculation()
        {
            DataRow lowerData = new DataRow();

            string tidPath = string.Format( @"{0}\{1}FW.TID", @"C:\COSFIM\GUI\수리모형", this.FileCode );
            // Checked before the cache test, so the file must exist even when ResultCache is
            // already filled.
            if( !File.Exists( tidPath ) )
            {
                throw new FileNotFoundException( "조위자료 파일이 존재하지 않습니다.", tidPath );
            }

            TidReader tidReader = null;
            if( ResultCache == null )
            {
                tidReader = new TidReader( tidPath );
                ResultCache = tidReader;
            }
            string lowerExpress = ResultCache.Express;

            MathParser calculator = new MathParser();
            ChannelCondition.ReadOuFile( FileCode );

            int count = 0;
            for( int i = 0; i < ResultCache.Count; i++ )
            {
                //홍수 예측 자료의 시작시간 보다 작다면 무시
                if( this.StartDate <= ResultCache[i].Date )
                {
                    double lowerValue = ResultCache[i].Value;
                    double upperValue = GetQValue( ChannelCondition.ResultCache, count );

                    //Count를 증가 시킴.
                    switch( this.TimeUnit )
                    {
                        case 30:
                            count += 1;
                            break;
                        case 60:
                            count += 1;
                            i += 1;
                            break;
                    }

                    calculator.SetParameter( "h", lowerValue );
                    calculator.SetParameter( "Q", upperValue );

                    lowerData.Add( calculator.Calculate( lowerExpress ) );

                    // Stops at Count values; if tide records run out first, fewer values are
                    // returned.
                    if( lowerData.Count == this.Count )
                    {
                        break;
                    }
                }
            }
            return lowerData;
        }

        /// <summary>
        /// Returns the last column of the row, or 0 past the end, so a short discharge series is
        /// padded with 0.
        /// </summary>
        private double GetQValue( DRARODOR.COSFIM.Data data, int index )
        {
            if( data.Count > index )
            {
                return data[index][data[index].Count - 1];
            }
            return 0;
        }
    }
}
