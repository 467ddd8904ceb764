/*
 * Holds DataRow objects under integer keys. Setting an existing key replaces its row, and reading
 * a missing key returns null instead of throwing. Enumerating as IEnumerable<DataRow> yields the
 * stored rows.
 */
using System.Collections;
using System.Collections.Generic;


namespace DRARODOR.COSFIM
{
	/// <summary>
	/// Data 모델
	/// </summary>
	public class Data : IEnumerable<DataRow>
	{  
		#region Property

		private Dictionary<int, DataRow> dictionary = new Dictionary<int, DataRow>();

		public DataRow this[int key]
		{
			set
			{
				if(this.dictionary.ContainsKey(key))
				{
					this.dictionary[key] = value;
					return;
				}
                
				this.dictionary.Add(key, value);
			}
            
			get
			{
				DataRow dataRow = null;
				if(this.dictionary.ContainsKey(key))
				{
					dataRow = this.dictionary[key];
				}
				return dataRow;
			}
		}
		public int Count
		{
			get { return this.dictionary.Count; }
		}
		#endregion

		#region Method

		IEnumerator<DataRow> IEnumerable<DataRow>.GetEnumerator()
		{
			return (IEnumerator<DataRow>)dictionary.Values.GetEnumerator();
		}
        
		IEnumerator IEnumerable.GetEnumerator()
		{
          
			// Enumerates the dictionary itself, so the items are key/value pairs rather than rows.
			return (IEnumerator)dictionary.GetEnumerator();
		}
		public void Clear()
		{
			this.dictionary.Clear();
		}
		#endregion
	}
}
