/*
 * Ordered list of Data objects that grows only through Add. The indexer reads or replaces existing
 * positions only, and any index outside 0..Count-1 throws.
 */
using System.Collections.Generic;

namespace DRARODOR.COSFIM
{
	/// <summary>
	/// Data 모델 리스트
	/// </summary>
	public class DataSet
	{
		#region Property

		private List<Data> list = new List<Data>();
		public Data this[int index]
		{
			set
			{
				this.list[index] = value;
			}
			get
			{
				return this.list[index];
			}
		}
		public int Count
		{
			get { return this.list.Count; }
		}
		#endregion

		#region Method

		public void Add(Data data)
		{
			this.list.Add(data);
		}

		public void Clear()
		{
			this.list.Clear();
		}
		#endregion
	}
}
