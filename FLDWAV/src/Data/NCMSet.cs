/*
 * Holds a set of NCM entries plus a row of integers, reads them from the text lines after an "NCM"
 * marker line and writes them back in that layout. Parse reads the whitespace-separated numbers on
 * the line after the marker, then each NCM continues reading from a shared index. Count and
 * NCMCount resize the arrays and the per-entry counts together.
 */
using System;
using System.Collections;
using System.Text;
using FLDWAV.IO;

namespace FLDWAV.Data
{
	internal class NCMSet : IEnumerable, INCMSet
	{
		#region Method Field
		public const string START = "NCM";

		private int[] numbers;
		
		private NCM[] ncms;

		private NCMType type = NCMType.WaterLevel;
		#endregion

		#region Constructor Method
		/// <summary>
		/// 생성자 Method
		/// </summary>
		public NCMSet( int count, int ncmCount)
		{
			ncms = new NCM[count];
			numbers = new int[count];
			for (int i = 0; i < ncms.Length; i++)
			{
				ncms[i] = new NCM( ncmCount );
			}
		}
		#endregion

		#region Method
		#region Parse Methods
		public void Parse( string[] lines )
		{
			try
			{
				// Any failure while parsing is rethrown as a ParseException that keeps the
				// original as its inner exception.
				SubParse( lines, LineHelper.GetLineIndex( lines, START ) + 1 );
			}
			catch ( Exception ex )
			{
				throw new ParseException( "조도계수 데이터를 해석 하는중 문제가 발생했습니다.", ex );
			}
		}


		private void SubParse( string[] lines, int index )
		{
			string line = lines[ index ];
			string[] items = line.Split( new char[]{' ', '\t'}, StringSplitOptions.RemoveEmptyEntries );

			// Replaces the array, so its length follows the token count on the line rather than
			// the constructor's count; for example, "3 5 7" gives three numbers.
			this.numbers = new int[items.Length];
			for (int i = 0; i < numbers.Length; i++)
			{
				numbers[i] = int.Parse( items[i] );
			}

			foreach(NCM ncm in ncms)
			{
				// index is passed by ref, so each NCM receives the position left by the previous
				// one.
				ncm.Parse( lines, ref index );
			}
		}
		#endregion
		
		#region ToString
		/// <summary>
		/// 이 인스턴스의 현재 상태를 나타내는 문자열을 반환합니다.
		/// </summary>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine(START);
			foreach (int number in numbers)
			{
				builder.Append(number.ToString().PadLeft(River.PAD_VALUE));
			}
			builder.AppendLine();
			foreach(NCM ncm in ncms)
			{
				builder.Append( ncm.ToString() );
			}
			builder.AppendLine();
			return builder.ToString();
		}
		#endregion

		#region GetEnumerator
		/// <summary>
		/// 컬렉션에 대한 IEnumerator를 반환합니다.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return ncms.GetEnumerator();
		}
		#endregion
		#endregion

		#region Properties
		#region Count
		/// <summary>
		/// ncms개수
		/// </summary>
		public int Count
		{
			get
			{
				return ncms.Length;
			}
			set
			{
				if ( ncms.Length == value )
				{
					return;
				}
				// Both arrays are resized together, and the loop below fills new null NCM slots
				// using the first entry's count.
				Array.Resize<NCM>( ref ncms, value );
				Array.Resize<int>( ref numbers, value );

				for (int i = 0; i < ncms.Length; i++)
				{
					if( ncms[i] == null )
					{
						ncms[i] = new NCM( this.NCMCount );
					}
				}
			}
		}
		#endregion

		#region NCMCount
		public int NCMCount
		{
			get
			{
				if( ncms == null )
				{
					return 0;
				}
				return ncms[ 0 ].Count;
			}
			set
			{
				if ( ncms != null )
				{
					foreach (NCM ncm in ncms)
					{
						ncm.Count = value;
					}
				}
			}
		}
		#endregion

		#region Type
		public NCMType Type
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
			}
		}
		#endregion

		#region Numbers
		public int[] Numbers
		{
			get
			{
				return numbers;
			}
		}
		#endregion
		#region Ncms
		public INCM[] Ncms
		{
			get
			{
				return ncms;
			}
		}
		#endregion
		#endregion
	}
}
