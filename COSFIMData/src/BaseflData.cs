using System;
using System.Collections.Generic;
using System.Text;
using DRARODOR;
using Exception = System.Exception;
using DRARODOR.Data;
using DRARODOR.IO;
using System.IO;

namespace COSFIM.Data
{
	/// <summary>
	/// 기저 유량 Data class 입니다.
	/// </summary>
	public class BaseflData : IDataObject
	{
		#region Field
		private int number;
		private List<double> data = new List<double>();
		#endregion

		/// <summary>
		/// BaseflData class를 초기화 합니다.
		/// </summary>
		/// <param name="number">소유역 번호</param>
		public BaseflData(int number)
		{
			this.number = number;
		}
		
		/// <summary>
		/// BaseflData class의 복사본을 반환합니다.
		/// </summary>
		public BaseflData Clone()
		{
			BaseflData clone = new BaseflData(this.number);
			clone.data.AddRange(this.data);
			return clone;
		}

		/// <summary>
		/// 기저 유량 File를 test하여 data를 설정합니다.
		/// </summary>
		/// <param name="fileData"></param>
		public void Parse(string[] fileData, ref int indexer)
		{
			try
			{
				string[] strBuffer = null;

				// Reads the count line, then count lines in the form "index value". Only the
				// second token on each line is used.
				strBuffer = ValidateHelper.Validate(fileData, ref indexer, 1);

				int count = int.Parse(strBuffer[0]);

				// Previous values are dropped before reading.
				data.Clear();

				for (int j = 0; j < count; j++)
				{
					strBuffer = ValidateHelper.Validate(fileData, ref indexer, 1);

					data.Add(double.Parse(strBuffer[1]));
				}
			}
			catch (Exception e)
			{
				throw new IO.IOException(e.Message, e, indexer);
			}
		}

		/// <summary>
		/// 기저 유량 Data를 문자열로 나타낸 값을 반환합니다.
		/// </summary>
		/// <returns>기저 유량 Data를 문자열로 나타낸 값입니다.</returns>
		public override string ToString()
		{
			StringBuilder strBuffer = new StringBuilder();

			// An entry with no values writes nothing, so Basefl.ToString leaves that basin out of
			// the file.
			if (data.Count == 0) return string.Empty;

			strBuffer.Append(number);
			strBuffer.AppendLine();
			strBuffer.Append(data.Count);
			strBuffer.AppendLine();


			for (int k = 0; k < this.data.Count; k++)
			{
				strBuffer.Append(k + 1);
				strBuffer.Append(" ");
				strBuffer.Append(data[k]);
				strBuffer.AppendLine();
			}

			// The blank line separates this block from the next one. Basefl.Parse skips blank
			// lines.
			strBuffer.AppendLine();

			return strBuffer.ToString();
		}
		
		#region Property
		public int Number
		{
			get
			{
				return this.number;
			}

			set
			{
				this.number = value;
			}
		}

		public int Count
		{
			get
			{
				return this.data.Count;
			}
		}

		public List<double> Data
		{
			get
			{
				return this.data;
			}
		}

		public double this[int index]
		{
			get
			{
				return this.data[index];
			}

			set
			{
				this.data[index] = value;
			}
		}
		#endregion
	}
}
