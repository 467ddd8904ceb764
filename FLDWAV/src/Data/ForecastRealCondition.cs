/*
 * Starts from the ForecastCondition series and overwrites its leading values with observed levels
 * from the workspace TID file. Each observed value is shifted by the last water surface elevation
 * from the FWT file.
 */
using System;
using System.IO;

using DRARODOR.COSFIM;

using FLDWAV.IO;

namespace FLDWAV.Data
{
    /// <summary>
    /// 실시간 홍수 예측 시 경계조건
    /// </summary>
    internal class ForecastRealCondition : ForecastCondition
    {
        /// <summary>
        /// 생성자
        /// </summary>
        public ForecastRealCondition( string fileCode, DateTime date, int count, int timeUnit )
            : base( fileCode, date, count, timeUnit )
        {

        }

        /// <summary>
        /// 경계조건 생성
        /// </summary>
        /// <returns>생성된 경계조건</returns>
        public override DataRow Calculation()
        {
            DataRow lowerData = base.Calculation();
			string tidPath = string.Format( @"{0}\{1}FW.TID", @"C:\COSFIM\WRKSPACE\", this.FileCode );
				
			if( !File.Exists( tidPath ) )
            {
                throw new FileNotFoundException( "실측 경계조건 파일(수문 모형에서 출력)이 존재하지 않습니다.", tidPath );
            }

            TidReader reader = new TidReader( tidPath );
			string hePath = string.Format( @"C:\COSFIM\GUI\수리모형\{0}FW.FWT", this.FileCode );

			if( !File.Exists( hePath ) )
            {
                throw new FileNotFoundException( "FWT 파일이 존재하지 않습니다.", hePath );
            }

            PrimaryPointSortedList he = PrimaryPointSortedList.Parse( hePath );
            double start = he.LastWaterSurfaceElevation;

            //홍수 경계조건 파일 개수와 실측개수 중 작은 수
            int length = reader.Count > lowerData.Count ? lowerData.Count : reader.Count;

            for( int i = 0; i < length; i++ )
            {
                lowerData[i] = reader[i].Value + start;
            }

            return lowerData;
        }
    }
}
