using System;
using DRARODOR.COSFIM;
using DRARODOR.Data;

namespace FLDWAV.Data
{
	/// <summary>
	/// Holds submerged weir data read from the block after the KRCHT marker. The block starts with
	/// a row of per-section state codes, followed by one item per weir that parses its own lines.
	/// Parse reads that row until sectionCount tokens are consumed and gives each nonzero value, in
	/// turn, to the next item. ToString rebuilds the row by placing each item's State at its LAD
	/// section, then appends every item's own text.
	/// </summary>
	class KRCHT : IKRCHT
	{
		const string START = "KRCHT";

		IKRCHTData[] data;
		int sectionCount;

		public KRCHT(int sectionCount, int count)
		{
			data = new IKRCHTData[count];

			for (int i = 0; i < data.Length; i++)
			{
				data[i] = default(KRCHTData);
			}

			this.sectionCount = sectionCount;
		}

		public void Parse(string[] lines)
		{
			try
			{
				int index = FLDWAV.IO.LineHelper.GetLineIndex(lines, START) + 1;
				SubParse(lines, index);
			}
			catch (Exception ex)
			{
				throw new ParseException(string.Format("수중보 데이터(KRCHT)를 분석하다가 오류가 발생 했습니다."), ex);
			}
		}

		private void SubParse(string[] lines, int index)
		{
			string line = lines[index];
			index++;

			// currentLad counts every token and ladCount only nonzero ones. For example, row "0 2
			// 0 1" with sectionCount 4 sets item 0 to state 2 and item 1 to state 1. Nonzero
			// values beyond the item count throw, and Parse wraps that in a ParseException.
			int currentLad = 0;
			int ladCount = 0;

			while (true)
			{
				string[] items = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

				foreach (string item in items)
				{
					double number = 0;
					if (double.TryParse(item, out number))
					{
						if (number != 0)
						{
							this[ladCount].State = (KRCHTState)(int)number;
							ladCount++;
						}
					}

					currentLad++;

					if (currentLad == this.sectionCount)
					{
						break;
					}
				}

				if (currentLad == this.sectionCount)
				{
					break;
				}

				line = lines[index];
				index++;
			}

			// index now points past the state row, and each item advances it by ref, so items must
			// be parsed in array order.
			foreach (IKRCHTData krchtData in data)
			{
				krchtData.Parse(lines, ref index);
			}
		}


		public override string ToString()
		{
			KRCHTState[] cache = new KRCHTState[sectionCount];

			foreach (IKRCHTData krcht in data)
			{
				// Items with LAD below 1 are skipped, and sections with no item keep the enum's
				// zero value.
				if (krcht.LAD < 1)
				{
					continue;
				}

				cache[krcht.LAD - 1] = krcht.State;
			}


			System.Text.StringBuilder result = new System.Text.StringBuilder((cache.Length * 11) + (data.Length * 256) + START.Length + 1);

			result.AppendLine(START);

			int i;
			for (i = 0; i < this.sectionCount; i++)
			{
				result.Append(((int)cache[i]).ToString().PadLeft(River.PAD_VALUE));

				if (River.IsNewLineInsert(i))
				{
					result.AppendLine();
				}
			}

			// A trailing line break is added only when River.IsLastNewLineInsert returns true for
			// this section count.
			if (River.IsLastNewLineInsert(this.sectionCount))
			{
				result.AppendLine();
			}

			foreach (IKRCHTData krcht in data)
			{
				result.Append(krcht.ToString());
			}

			return result.ToString();
		}

		public IKRCHTData this[int index]
		{
			get { return this.data[index]; }
		}

		public IKRCHTData this[string name]
		{
			get
			{
				foreach (IKRCHTData item in data)
				{
					if (item.Name == name)
					{
						return item;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// There is only a setter, and changing it alters how many state columns ToString writes
		/// and how many tokens SubParse consumes.
		/// </summary>
		public int SectionCount
		{
			set { sectionCount = value; }
		}

		public int Count
		{
			get
			{
				if (data == null)
				{
					return 0;
				}

				return data.Length;
			}
			set
			{ 
				if(data.Length == value)
				{
					return;
				}
				
				// Array.Resize keeps existing items. Shrinking drops trailing ones, and growing
				// fills the new slots with default(KRCHTData).
				Array.Resize(ref data, value);

				for (int i = 0; i < data.Length; i++)
				{
					if (data[i] == null)
					{
						data[i] = default(KRCHTData);
					}
				}
			}
		}
	}
}
