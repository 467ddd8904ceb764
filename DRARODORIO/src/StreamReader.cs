/*
 * Thin subclass of TextStreamReader that opens a file for reading and uses Encoding.Default when
 * no encoding is given. The static Open methods are shortcuts for the two constructors.
 */
using System.Text;
using System.IO;

namespace DRARODOR.IO
{
	/// <summary>
	/// StreamReader에 대한 요약 설명입니다.
	/// </summary>
	public class StreamReader : TextStreamReader
	{
	
		public StreamReader( string filePath, Encoding encoding )
			: base( filePath, encoding )
		{
		}

		public StreamReader( string filePath )
			: this( filePath, Encoding.Default )
		{
		}
	#region " Factory "

		static public StreamReader Open( string filePath, Encoding encoding )
		{
			return new StreamReader( filePath, encoding );
		}

		static public StreamReader Open( string filePath )
		{
			return new StreamReader( filePath );
		}
		#endregion
	}
}
