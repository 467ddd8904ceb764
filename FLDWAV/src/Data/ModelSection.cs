/*
 * Holds one cross-section record: a name, two scalars (elm and flux) and three parallel arrays hs,
 * bs and bss whose length is fixed at construction. Parse reads the record from text lines
 * starting at a shared index and advances that index past the record, so a caller can parse the
 * next one. ToString writes the same layout back. Count resizes all three arrays together so they
 * keep the same length.
 */
using System;
using System.Text;

using FLDWAV;
using FLDWAV.Data;

namespace FLDWAV.Data
{
	internal class ModelSection : IModelSection, ISection, DRARODOR.Data.IDataObject
	{
		private string name;
		private double elm;
		private double flux;
		
		private double[] hs;
		private double[] bs;
		private double[] bss;

		public ModelSection(int arrayCount)
		{
			hs = new double[arrayCount];
			bs = new double[arrayCount];
			bss = new double[arrayCount];
		}

		public ModelSection(int arrayCount, string name, double elm, double flux)
			: this(arrayCount)
		{
			this.name = name;
			this.elm = elm;
			this.flux = flux;
		}

		public override string ToString()
		{
			// Capacity is only an estimate from the name and array sizes; the builder grows if it
			// is exceeded.
			StringBuilder str = new StringBuilder(
				name.Length + 10 + 40 + 11 * hs.Length + 22 * bs.Length);

			str.AppendLine(this.name);
			// The leading and trailing 0 fill the first and fourth fields, which Parse skips when
			// it reads this line.
			str.AppendFormat(" 0 {0} {1} 0", elm.ToString("0.000"), flux.ToString("0.000"));

			str.AppendLine();
			str.AppendLine("HS");
			for (int i = 0; i < hs.Length; i++)
			{
				str.Append(hs[i].ToString("0.00").PadLeft(River.PAD_VALUE));
				// River decides after which value a line break goes, so one array can span several
				// lines.
				if (River.IsNewLineInsert(i) == true)
					str.AppendLine();
			}
			if (River.IsLastNewLineInsert(hs.Length) == true)
				str.AppendLine();

			str.AppendLine("BS");
			for (int i = 0; i < bs.Length; i++)
			{
				str.Append(bs[i].ToString("0.00").PadLeft(River.PAD_VALUE));
				if (River.IsNewLineInsert(i) == true)
					str.AppendLine();
			}
			if (River.IsLastNewLineInsert(bs.Length) == true)
				str.AppendLine();

			str.AppendLine("BSS");
			for (int i = 0; i < bss.Length; i++)
			{
				str.Append(bss[i].ToString("0.00").PadLeft(River.PAD_VALUE));
				if (River.IsNewLineInsert(i) == true)
					str.AppendLine();
			}
			if (River.IsLastNewLineInsert(bs.Length) == true)
				str.AppendLine();

			return str.ToString();
		}

		public void Parse(string[] lines, ref int index)
		{
			string line = lines[index];
			this.name = line.Trim();

			++index;
			// Of the split fields, Parse uses only the second and third, as elm and flux.
			line = lines[index];//  0    0.10294E+02  0.18937E+03         0

			string[] items = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

			this.elm = double.Parse(items[1]);
			this.flux = double.Parse(items[2]);

			// Steps from the scalar line past the label line to the first data line.
			index += 2;
			int k = 0;
			// Values may be spread over several lines; reading stops only when k exactly reaches
			// the array length. For example, with length 5 and three values per line, the first
			// line gives k=3 and the second gives k=5.
			while (true)
			{
				line = lines[index];
				items = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < items.Length; i++)
				{
					this.hs[k++] = double.Parse(items[i]);
				}

				if (this.hs.Length == k)
					break;

				++index;
			}

			// Moves from the last data line past the next label line.
			index += 2;
			k = 0;
			while (true)
			{
				line = lines[index];
				items = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < items.Length; i++)
				{
					this.bs[k++] = double.Parse(items[i]);
				}

				if (this.bs.Length == k)
					break;

				++index;
			}

			index += 2;
			k = 0;
			while (true)
			{
				line = lines[index];
				items = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < items.Length; i++)
				{
					this.bss[k++] = double.Parse(items[i]);
				}

				if (this.bss.Length == k)
					break;

				++index;
			}

			// Leaves index on the first line after this record.
			++index;
		}

		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		public double Elm
		{
			get { return this.elm; }
			set { this.elm = value; }
		}

		public double Flux
		{
			get { return this.flux; }
			set { this.flux = value; }
		}

		public double[] HS 
		{ 
			get { return this.hs; }
			set { this.hs = value; }
		}

		public double[] BS
		{ 
			get { return this.bs; }
			set { this.bs = value; }
		}

		public double[] BSS
		{ 
			get { return this.bss; }
			set { this.bss = value; }
		}

		/// <summary>
		/// 단면 배열의 개수를 가져오거나 설정합니다.
		/// </summary>
		public int Count
		{
			get
			{
				return hs.Length;
			}
			set
			{
				// Skips the reallocation when the size is unchanged; Array.Resize keeps leading
				// values and fills new slots with 0.
				if (this.Count == value)
					return;

				Array.Resize(ref hs, value);
				Array.Resize(ref bs, value);
				Array.Resize(ref bss, value);
			}
		}
		/// <summary>
		/// 단면 중 가장 낮은 하상고를 가져옵니다.
		/// </summary>
		public double MinimumBottom
		{
			get 
			{
				// An empty section reports 0.
				double result = 0;

				if (this.Count > 0)
				{
					result = hs[0];
					foreach (double item in hs)
					{
						if (result > item)
							result = item;
					}
				}

				return result;
			}
		}
	}
}
