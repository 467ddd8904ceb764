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
	/// 기저 유량 File Class.입니다.
	/// </summary>
	public class Basefl : IDataObject, IParseable
	{
		private List<BaseflData> list;

		/// <summary>
		/// Basefl class를 초기화 합니다.
		/// </summary>
		/// <param name="smallBasinCount">소유역 갯수.</param>
		public Basefl(int smallBasinCount)
		{
			this.list = new List<BaseflData>(smallBasinCount);

			for (int i = 0; i < smallBasinCount; i++)
			{
				this.list.Add(new BaseflData(i + 1));
			}
		}

		/// <summary>
		/// Grows or shrinks the list to the given count. Existing entries are kept, and new entries
		/// continue numbering after the last entry.
		/// </summary>
		internal void ReLoad(int smallBasinCount)
		{
			if (this.list.Count < smallBasinCount)
			{
				int addCount = smallBasinCount - this.list.Count;
				int addIndex = 0;

				if (this.list.Count > 0)
				{
					addIndex = this.list[this.list.Count - 1].Number + 1;
				}

				for (int i = 0; i < addCount; i++)
				{
					this.list.Add(new BaseflData(addIndex + i));
				}
			}
			else if (this.list.Count > smallBasinCount)
			{
				int removeCount = this.list.Count - smallBasinCount;

				for (int i = 0; i < removeCount; i++)
				{
					this.list.RemoveAt(this.list.Count - 1);
				}
			}
		}
			
		/// <summary>
		/// Basefl class의 복사본을 반환합니다.
		/// </summary>
		/// <returns>Basefl class의 복사본입니다.</returns>
		public Basefl Clone()
		{
			return new Basefl(this.list.Count);
		}
		

		/// <summary>
		/// 기저 유량 File를 test하여 data를 설정합니다.
		/// </summary>
		/// <param name="fileData"></param>
		public void Parse(string[] fileData)
		{
			int i = 0;

			try
			{
				string[] strBuffer = null;

				// Blank lines between blocks are skipped.
				while (fileData.Length != i)
				{
					if (!string.IsNullOrEmpty(fileData[i]))
					{
						strBuffer = ValidateHelper.Validate(fileData, ref i, 1);

						BaseflData data = new BaseflData(int.Parse(strBuffer[0]));

						data.Parse(fileData, ref i);

						// The block number is 1-based and selects the slot it replaces. A number
						// outside 1 to Count throws.
						this.list[data.Number - 1] = data;
					}
					else
					{
						i++;
					}
				}
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// 기저 유량 File을 문자열로 나타낸 값을 반환합니다.
		/// </summary>
		/// <returns>기저 유량 File을 문자열로 나타낸 값입니다.</returns>
		public override string ToString()
		{
			StringBuilder strBuilder = new StringBuilder();

			for (int i = 0; i < this.list.Count; i++)
			{
				strBuilder.Append(this.list[i]);
			}

			return strBuilder.ToString();
		}
		
		#region Property
		public int Count
		{
			get
			{
				return this.list.Count;
			}
		}

		public BaseflData this[int index]
		{
			get
			{
				return this.list[index];
			}

			set
			{
				this.list[index] = value;
			}
		}
		#endregion
	}
}
