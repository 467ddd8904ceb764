/*
 * Reads a section result table that starts after a dashed line into one RepData per row, and lets
 * callers look a row up by section number.
 */
using System;
using System.Collections.Generic;
using DRARODOR.COSFIM;

namespace FLDWAV.IO
{
	/// <summary>
	/// 단면 특성치 파일을 읽는데 사용 되는 개체 입니다.
	/// </summary>
	class RepReader : BaseReader
	{
		List<RepData> list = new List<RepData>();

		public RepReader(string filePath)
			: base(filePath)
		{
		}

		protected override void Parse()
		{
			base.ValiDateLines();

			// Rows start after the first line with "---" and end at the next such line or at the
			// end of the lines.
			string line = base.GetLine("---");

			while (base.EntryPoint != base.Lines.Length)
			{
				line = base.GetLine();

				if (line.IndexOf("---") > -1)
				{
					return;
				}

				string[] splt = line.Split(new char[]{' ', '\t'}, StringSplitOptions.RemoveEmptyEntries);

				RepData repData = new RepData();

				repData.RVR = int.Parse(splt[0]);

				// A '#' in the section field sets ISSharp, and a '*' is removed without a flag.
				// For example, "12#*" gives SEC 12 with ISSharp true.
				if (splt[1].IndexOf('#') > -1)
				{
					splt[1] = splt[1].Replace("#", string.Empty);
					repData.ISSharp = true;
				}

				repData.SEC = int.Parse(splt[1].Replace("*", string.Empty));
				repData.LOCATION = double.Parse(splt[2]);
				repData.BOTTOM = double.Parse(splt[3]);
				// Columns 4 and 5 hold the time of maximum level and then the level. Columns 6, 7
				// and 8 hold the time of maximum flow, the flow and the velocity.
				repData.MAXWSEL = double.Parse(splt[5]);
				repData.TIME_MAX_WSEL = double.Parse(splt[4]);
				repData.MAXFLOW = double.Parse(splt[7]);
				repData.MAXVEL = double.Parse(splt[8]);
				repData.TIME_MAX_FLOW = double.Parse(splt[6]);

				list.Add(repData);
			}

		}

		/// <summary>
		/// Returns the first row with that section number. An unknown number throws
		/// ArgumentException.
		/// </summary>
		public RepData this[int secNumber]
		{
			get 
			{
				foreach (RepData repData in list)
				{
					if (repData.SEC == secNumber)
					{
						return repData;
					}
				}

				throw new ArgumentException("유효하지 않은 단면 번호 입니다.");
			}
		}
	}
}
