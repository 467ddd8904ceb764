/*
 * Scans forward from the given index to the first line containing "NGS" and stores the next line
 * as Value, leaving index just past it. Any exception during scanning is wrapped in
 * ParseException. ToString writes a fixed header line followed by Value.
 */
using System;
using System.Text;

using FLDWAV.IO;

namespace FLDWAV.Data
{
	internal class NGS
	{
		public const string START = "NGS";

		private string value;
		public string Value
		{
			get { return value; }
			set { this.value = value; }
		}

		public void Parse(string[] lines, ref int index)
		{
			try
			{
				// If no line matches, index ends at lines.Length and value is left unchanged.
				while (index < lines.Length)
				{
					string line = lines[index];
					if (line.IndexOf(START) > -1)
					{
						++index;
						SubParse(lines, ref index);
						break;
					}
					++index;
				}
			}
			catch (Exception ex)
			{
				throw new ParseException("ngage 데이터를 해석 하는중 문제가 발생했습니다.", ex);
			}
		}

		private void SubParse(string[] lines, ref int index)
		{
			string line = lines[index];
			++index;

			this.value = line;
		}

		public override string ToString()
		{
			StringBuilder str = new StringBuilder(100);
			str.AppendLine("NGS       STNAME");
			str.AppendLine(value);

			return str.ToString();
		}
	}
}
