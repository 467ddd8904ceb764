/*
 * Reads a text file line by line, keeps only the lines that follow a start marker, and passes each
 * kept line to the subclass's LineParse to split it into fields. Read first stores the kept lines
 * and raises Readed. It then builds the parsed table and raises Parsed, so Readed handlers run
 * before the new ParseLineArray exists. Line receives whatever text was left unread when scanning
 * stopped.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DRARODOR.IO
{
	/// <summary>
	/// EntryDataReader에 대한 요약 설명입니다.
	/// </summary>
	public abstract class EntryDataReader : ILine, IParseLine
	{
		#region " 멤버 "


	#region " ILine 멤버 "

		/// <summary>
		/// Read calls this once per kept line, in file order, and stores each result as the row of
		/// ParseLineArray with the same index.
		/// </summary>
		public abstract string[] LineParse(string line);
	#endregion
	#region " 이벤트 select 구간 "

	#region " ReaderHandler "

		public delegate void ReaderHandler(object sender, ReaderEventArgs e);

		private ReaderHandler readerEvent;

		/// <summary>
		/// 파일을 읽고 난 후에 발생합니다.
		/// </summary>
		[Description("파일을 읽고 난 후에 발생합니다.")]
		public event ReaderHandler Readed
		{
			  // The synchronized add and remove accessors lock on this instance, so handlers
			  // subscribed from several threads are not lost.
			  [MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				readerEvent += value;
			}
			  [MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				readerEvent -= value;
			}
		}
	#endregion
	#region " ParseHandler "

		public delegate void ParseHandler(object sender, ParseEventArgs e);

		private ParseHandler parseEvent;

		/// <summary>
		/// 파일을 분석 하고 난 후에 발생합니다.
		/// </summary>
		[Description("파일을 분석 하고 난 후에 발생합니다.")]
		public event ParseHandler Parsed
		{
			  [MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				parseEvent += value;
			}
			  [MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				parseEvent -= value;
			}
		}
	#endregion
	#endregion
	#endregion

	#region " 필드 "

		/// <summary>
		/// The markers are matched as substrings anywhere in a line. With the shorter constructors,
		/// ignore and endEntry stay null, which switches those checks off.
		/// </summary>
		private string startEntry;
		private string ignore;
		private string endEntry;
		private string line;
		private string[] lines;

		private string[][] parseArray;
    #endregion
    #region 생성자/소멸자

		#region " 생성자/소멸자 "

		public EntryDataReader( string startEntry )
			//시작 Entry만을 가지고 전체를 읽는 생성자 
		{
			this.startEntry = startEntry;
		}

		public EntryDataReader( string startEntry,string endEntry )
			//시작 Entry와 끝을 알리는 Entry를 가지고 전체를 읽는 생성자
		{
			this.startEntry = startEntry;
			this.endEntry = endEntry;
		}

        public EntryDataReader(string startEntry, string endEntry, string ignore)
			//시작 Entry와 끝을 알리는 Entry 무시하고 읽는 내용들을 가지고 전체를 읽는 생성자
		{
			this.startEntry = startEntry;
			this.endEntry = endEntry;
			this.ignore = ignore;
		}
		#endregion
	#endregion
    #region 메서드

		public void Read(string filePath)
		{
			System.IO.StreamReader sr = null;
			try
			{
				#region " 파일 읽기 "

				//***파일 읽기
				//보안 설정 에러를 방지 하기 위해...
				sr = new System.IO.StreamReader( filePath, System.Text.Encoding.Default );

				// This stays false until a line containing startEntry appears, and every line
				// before that point is dropped.
				bool find = false;

				ArrayList arrayList = new ArrayList();
				
				//**시작가능 문자가 있는 곳까지 커서를 이동 
				while( sr.Peek() > -1 )
				{
					string currentData = sr.ReadLine();
				
					// The branch order matters. A line holding the start marker is never kept,
					// even when it also holds the ignore or end marker. Ignore lines are dropped
					// before the end check. The end marker stops reading only after the start has
					// been seen. For example, with markers [S] and [E], the lines a, [S], b, [E],
					// c give Lines = { b }.
					if( currentData.IndexOf(startEntry) != -1 )
					{
						find = true;
					}
					else if(ignore != null && currentData.IndexOf(ignore) != -1 )
					{
						continue;
					}
					else if(find && endEntry != null && currentData.IndexOf(endEntry) != -1 )
					{
						break;
					}
					else
					{
						if( find == true )
							arrayList.Add( currentData );
					}
				}

				// If there is no start line or nothing follows it, Lines becomes an empty array
				// rather than null, and both events are still raised.
				lines = new string[arrayList.Count];

				for(int i = 0; i < arrayList.Count; i++ )
				{
					lines[i] = arrayList[i].ToString();
				}

				// ReaderEventArgs captures Lines and Line as they are now, which is before parsing
				// starts and before Line is assigned below.
				if( readerEvent != null )
				{
					readerEvent( this, new ReaderEventArgs( this ) );
				}
				
				arrayList.Clear();

				#endregion
				#region " 파일 파싱 "

				parseArray = new string[lines.Length][];

				for(int i = 0; i < parseArray.Length; i++ )
				{
					parseArray[i] = this.LineParse( lines[i] );
				}

				if( parseEvent != null )
				{
					parseEvent( this, new ParseEventArgs( this ) );
				}
				#endregion
			}
			catch
			{
				throw;
			}
			finally
			{
				if(sr != null)
				{
					// This runs even when an exception is thrown. It takes the rest of the file
					// past the point where scanning stopped. In the example above Line becomes c,
					// and after a full scan it is empty.
					line = sr.ReadToEnd();
					sr.Close();
				}
			}
		}
		#endregion
	#region " 프로퍼티 "

		#region " ILine 멤버 "

		public string Line
		{
			get
			{
				return line;
			}
		}

		public string[] Lines
		{
			get
			{
				return lines;
			}
		}
		#endregion

		#region " IParseLine 멤버 "
		public string[][] ParseLineArray
		{
			get
			{
				return parseArray;
			}
		}
	#endregion
	#endregion
	}
}
