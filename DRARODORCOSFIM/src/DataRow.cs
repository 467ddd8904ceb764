/*
 * Ordered list of doubles that grows only through Add. The indexer reads or replaces existing
 * positions, so an index outside 0..Count-1 throws instead of extending the list.
 */
using System.Collections.Generic;

namespace DRARODOR.COSFIM
{
	/// <summary>
	/// Data Row 모델
	/// </summary>
	public class DataRow
	{
		#region Property

		private List<double> list = new List<double>();
		public double this[int index]
		{
			set { this.list[index] = value; }
			get { return this.list[index]; }
		}

		public int Count
		{
			get { return this.list.Count; }
		}
		#endregion

		#region Method

		public void Add(double value)
		{
			this.list.Add(value);
		}
		public void Clear()
		{
			this.list.Clear();
		}
		#endregion
	}
}
