/*
 * Loads a text file into an array of lines and then calls Parse, which each subclass implements to
 * walk the lines with a cursor and fill the DataSet. Both file constructors read every line first,
 * and the second also stores the year before Parse runs so that Parse can use it. Parse is called
 * from the base constructor, so it runs before the body of the subclass constructor.
 * ValiDateLines, the GetLine overloads and EntryPointMove all share the one lines array and
 * entryPoint cursor.
 */
using System;
using DRARODOR.IO;

namespace DRARODOR.COSFIM
{
	/// <summary>
	/// 파일을 읽어서 라인 별로 자료를 구성한다.
	/// </summary> 
	public abstract class BaseReader
	{
		#region Constructor

		/// <summary>
		/// Leaves reader and lines null, so Lines must be assigned before any GetLine or
		/// ValiDateLines call.
		/// </summary>
		protected BaseReader() {}

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="filePath">파일 경로</param>
		protected BaseReader(string filePath)
		{
			this.reader = new DRARODOR.IO.StreamReader(filePath);
			this.lines =  this.reader.ReadLines();
			this.Parse();
		}
        
        protected BaseReader(string filePath, int year)
        {
            this.reader = new DRARODOR.IO.StreamReader(filePath);
            this.lines = this.reader.ReadLines();
            this.year = year;
            this.Parse();

        }
		#endregion

		#region AbstractMethod

		protected abstract void Parse();
		#endregion

		#region Property

		private TextStreamReader reader;
		public TextStreamReader Reader
		{
			set { this.reader = value; }
			get { return this.reader; }
		}

        private int year;
        public int Year
        {
            set { this.year = value; }
            get { return this.year; }
        }

		private string[] lines;
        protected string[] Lines 
		{
			set { this.lines = value; }
			get { return this.lines; }
		}

		/// <summary>
		/// Negative values are clamped to 0 only through this setter; GetLine and EntryPointMove
		/// write the field directly.
		/// </summary>
		private int entryPoint;
		protected int EntryPoint
		{
			set
			{
				if (value < 0)
				{
					value = 0;
				}
				this.entryPoint = value;
			}
			get { return this.entryPoint; }
		}

		private DataSet dataSet;
		public DataSet DataSet
		{
			get
			{
				if (this.dataSet == null)
				{
					this.dataSet = new DataSet();
				}
				return this.dataSet;
			}
		}

		public Data this[int index]
		{
			set { this.dataSet[index] = value; }
			get { return this.dataSet[index]; }
		}
		#endregion

		#region Methodd

		/// <summary>
		/// 읽은 라인을 확인한다.
		/// </summary>
		protected void ValiDateLines()
		{
			// Trims each line and drops the ones left empty, so {" a ", "  ", "b"} becomes {"a",
			// "b"}. The cursor is not reset, so positions taken before this call refer to the old
			// array.
			string line;
			System.Collections.Generic.List <string> newLineList = new System.Collections.Generic.List <string> ();
			for (int i = 0; i < this.lines.Length; i++)
			{
				line = this.ValiDateLine(this.lines[i]);
				if (!String.IsNullOrEmpty(line))
				{
					newLineList.Add(line);
				}
			}
			this.lines = newLineList.ToArray();
			newLineList.Clear();

		}
        
		/// <summary>
		/// 라인을 수정한다.
		/// </summary>
		protected string ValiDateLine(string line)
		{
			// Trim
            // Return
            return line.Trim();
		}

		/// <summary>
		/// Returns the line at the cursor and advances the cursor by one.
		/// </summary>
		protected string GetLine()
		{
			return this.GetLine (0);
		}

		/// <summary>
		/// A positive argument skips that many lines first, while zero or a negative value skips
		/// none. A cursor past the end is pulled back to the last line, so with 3 lines and the
		/// cursor at 3 this returns lines[2] and leaves the cursor at 3 again.
		/// </summary>
		protected string GetLine(int entryPoint)
		{
			if (entryPoint > 0)
			{
				EntryPointMove(entryPoint);
			}
			if (this.Lines.Length-1 < this.entryPoint)
			{
				this.entryPoint = this.lines.Length-1;
			}
			string line = this.lines[this.entryPoint];
			this.entryPoint++;
			return line;
		}

		/// <summary>
		/// Reads forward until a line contains the key. Returns an empty string if no line up to
		/// the end of the lines contains it.
		/// </summary>
		protected string GetLine(string key)
		{
			// Starts with an empty line so that at least one line is read for any non-empty key.
			string line = String.Empty;
			while (line.IndexOf(key) == -1)
			{
				// This end check stops the loop, because GetLine at the end would keep returning
				// the last line. On a match the cursor is left just after the matching line.
				if (this.EntryPoint >= this.Lines.Length)
				{
					return String.Empty;
				}
				line = this.GetLine();
			}
			return line;
		}

		/// <summary>
		/// Adds the length without clamping, so a negative length moves the cursor backward.
		/// </summary>
		protected void EntryPointMove(int length)
		{
            this.entryPoint += length;
		}
		#endregion
	}
}
