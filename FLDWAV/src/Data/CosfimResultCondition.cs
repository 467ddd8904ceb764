/*
 * Builds a downstream boundary data row for the hydraulic model from hydrologic model result files
 * under C:\COSFIM\WRKSPACE. Calculation first calls GetCode, which looks up the dam named at
 * construction in the spec files of the basin whose file code matches this condition. A regular
 * dam yields its file code as a string, and a run-of-river dam yields its position in the basin's
 * list as an int. A string reads the dam's MF.OUT file, an int reads the PDAMOP.OU1 and OU2 files,
 * and a missing file throws FileNotFoundException.
 */
using System;
using System.IO;

using DRARODOR.COSFIM;
using COSFIM.IO;
using COSFIM.IO.SPEC;

namespace FLDWAV.Data
{
    /// <summary>
    /// 수문모형 결과를 이용한 경계조건
    /// </summary>
    internal class CosfimResultCondition : BaseDownBoundaryCondition
    {
        /// <summary>
        /// Compared with the Name of each dam in DAM.SPEC and RORDAM.SPEC.
        /// </summary>
        private string name;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="name">수문 모형 상류 조건 리스트에서의 댐 이름</param>
        /// <param name="fileCode">파일 코드</param>
        /// <param name="date">시작 일시</param>
        /// <param name="count">개수</param>
        /// <param name="timeUnit">시간 단위</param>
        public CosfimResultCondition( string name, string fileCode, DateTime date, int count, int timeUnit )
            : base( fileCode, date, count, timeUnit )
        {
            this.name = name;
        }

        /// <summary>
        /// 수문모형 결과로부터 상류단 경계조건으로 입력할 자료를 생산하는 함수
        /// </summary>
        /// <returns>생성된 상류단 경계조건을 반환</returns>
        public override DataRow Calculation()
        {
            DataRow lowerData = new DataRow();
            object code = this.GetCode();

            // A string code names the result file, e.g. code "ABC" reads
            // C:\COSFIM\WRKSPACE\ABCMF.OUT.
            if( code is string )
            {
                //OUT 파일일때
                string outPath = string.Format( @"{0}{1}MF.OUT", @"C:\COSFIM\WRKSPACE\", code );
                if( !File.Exists( outPath ) )
                {
                    throw new FileNotFoundException( "수문모형 결과 파일이 존재하지 않습니다.", outPath );
                }

                OutReader outReader = new OutReader( outPath );

                for( int i = 0; i < outReader[0].Count; i++ )
                {
                    // Only table 0 is read, taking column 4 of each row in file order.
                    lowerData.Add( outReader[0][i][4] );
                }
            }
            else
            {
                // Each run-of-river dam takes five columns, so position 2 reads column 10 of each
                // row.
                int index = Convert.ToInt32( code );
                string outPath = string.Format( @"{0}{1}PDAMOP.OU1", @"C:\COSFIM\WRKSPACE\", this.FileCode );
                if( !File.Exists( outPath ) )
                {
                    throw new FileNotFoundException( "수문모형 수력댐 결과 파일이 존재하지 않습니다.", outPath );
                }

                HNPDAMOPReader outReader = new HNPDAMOPReader( outPath );
                int i = 0;
                for( ; i < outReader[0].Count; i++ )
                {
                    lowerData.Add( outReader[0][i][index * 5] );
                }

                // OU2 continues the series: reading starts at row i, the row count of OU1, so if
                // OU2 has no more rows than OU1 nothing is added.
                outPath = string.Format( @"{0}{1}PDAMOP.OU2", @"C:\COSFIM\WRKSPACE\", this.FileCode );
                if( !File.Exists( outPath ) )
                {
                    throw new FileNotFoundException( "수문모형 수력댐 결과 파일이 존재하지 않습니다.", outPath );
                }
                outReader = new HNPDAMOPReader( outPath );
                for( int j = i; j < outReader[0].Count; j++ )
                {
                    lowerData.Add( outReader[0][j][index * 5] );
                }
            }

            return lowerData;
        }

        /// <summary>
        /// Only the first basin with a matching FileCode is searched. DAM.SPEC is checked before
        /// RORDAM.SPEC, so a name found in both returns the string code. If nothing matches,
        /// FileCode itself is returned when ParseName does not throw.
        /// </summary>
        private object GetCode()
        {
            BasinSPECReader reader = new BasinSPECReader( @"C:\COSFIM\GUI\BASIN.SPEC" );
            foreach( BasinSPECData basin in reader )
            {
                if( basin.FileCode == this.FileCode )
                {
                    DamSPECReader damReader = new DamSPECReader( @"C:\COSFIM\GUI\DAM.SPEC" );
                    foreach( DamSPECData dam in damReader.GetWaterSystemDamList( basin.Code ) )
                    {
                        if( dam.Name == name )
                        {
                            return dam.FileCode;
                        }
                    }

                    RORDamSPECReader rorDamReader = new RORDamSPECReader( @"C:\COSFIM\GUI\RORDAM.SPEC" );
                    // Counts every run-of-river dam, matched or not, so the result is the dam's
                    // zero-based position in the list.
                    int i = 0;
                    foreach( RORDamSpecData rorDam in rorDamReader.GetWaterSystemDamList( basin.Code ) )
                    {
                        if( rorDam.Name == name )
                        {
                            return i;
                        }
                        i++;
                    }
                    break;
                }
            }

            try
            {
                DamSPECReader damReader = new DamSPECReader( @"C:\COSFIM\GUI\DAM.SPEC" );
                damReader.ParseName( this.FileCode );
                return this.FileCode;
            }
            catch( Exception e )
            {
                throw new ArgumentException( "DAM.SPEC 과 RORDAM.SPEC 에 포함 안 된 댐 입니다. 올바른 댐을 지정 하십시오.", e );
            }
        }
    }
}
