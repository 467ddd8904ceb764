/*
 * Thin subclass of TextStreamWriter that opens a file for writing. When arguments are omitted, the
 * shorter constructors pass Encoding.Default and append as false to the base class. Each static
 * Open method simply calls the constructor with the same arguments, so either form can be used.
 */
using System.IO;
using System.Text;

namespace DRARODOR.IO
{
	/// <summary>
	/// StreamWriter에 대한 요약 설명입니다.
	/// </summary>
	public class StreamWriter : TextStreamWriter
	{
		
		public StreamWriter( string filePath, Encoding encoding, bool append )
			: base( filePath, encoding, append )
		{
		}

		public StreamWriter( string filePath, Encoding encoding )
			: this( filePath, encoding, false )
		{
		}

		public StreamWriter( string filePath )
			: this( filePath, Encoding.Default )
		{
		}
	#region " Factory "

		static public StreamWriter Open( string filePath, Encoding encoding, bool append )
		{
			return new StreamWriter( filePath, encoding, append );
		}

		static public StreamWriter Open( string filePath, Encoding encoding )
		{
			return new StreamWriter( filePath, encoding );
		}

		static public StreamWriter Open( string filePath )
		{
			return new StreamWriter( filePath );
		}
		#endregion
	}
}
