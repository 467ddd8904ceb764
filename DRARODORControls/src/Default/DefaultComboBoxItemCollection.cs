/*
 * Keeps DefaultComboBoxItem objects in its own list and puts their labels, at matching indices, in
 * a ComboBox item collection, so the box shows labels while callers index back to the full items.
 * Every add and remove updates both lists and then raises CollectionUpdated. Clear and the indexer
 * setter update both lists without raising it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRARODOR.Controls.Default
{
	/// <summary>
	/// DefaultComboBox 컨트롤의 항목 컬렉션입니다.
	/// </summary>
	public class DefaultComboBoxItemCollection : CollectionBase
	{
		/// <summary>
		/// 컬렉션이 업데이트 될 때 발생합니다.
		/// </summary>
		private System.EventHandler collectionUpdatedHandler;

		[Description("컬렉션이 업데이트 될 때 발생합니다.")]
		public event System.EventHandler CollectionUpdated
		{
			add
			{
				lock (this)
				{
					this.collectionUpdatedHandler += value;
				}
			}
			remove
			{
				lock (this)
				{
					this.collectionUpdatedHandler -= value;
				}
			}
		}

		/// <summary>
		/// The wrapped combo box's items; entry i is the label of item i in List.
		/// </summary>
		private ComboBox.ObjectCollection items;

		public DefaultComboBoxItemCollection(System.Windows.Forms.ComboBox.ObjectCollection items)
		{
			this.items = items;
		}

		public DefaultComboBoxItem this[int index]
		{
			set
			{
				this.List[index] = value;
				this.items[index] = value.Label;
			}
			get
			{
				return this.List[index] as DefaultComboBoxItem;
			}
		}

		protected override void OnClear()
		{
			base.OnClear();
			// Clear reaches this through CollectionBase, so the combo box is emptied along with
			// the inner list.
			this.items.Clear();
		}

		/// <summary>
		/// Hides CollectionBase.RemoveAt so that the combo box entry is removed too and the event
		/// fires.
		/// </summary>
		public new void RemoveAt(int index)
		{
			this.List.RemoveAt(index);
			this.items.RemoveAt(index);
			this.OnCollectionUpdated(new EventArgs());
		}

		public void Add(DefaultComboBoxItem data)
		{
			this.List.Add(data);
			this.items.Add(data.Label);
			this.OnCollectionUpdated(new System.EventArgs());
		}

		public void Add(string label, int value)
		{
			DefaultComboBoxItem item = new DefaultComboBoxItem(label, value);
			this.List.Add(item);
			this.items.Add(label);			
			this.OnCollectionUpdated(new System.EventArgs());
		}

		public void AddRange(DefaultComboBoxItem[] items)
		{
			foreach(DefaultComboBoxItem item in items)
			{
				this.List.Add(item);
				this.items.Add(item.Label);
				// Raised once per item, so adding three items fires three events.
				this.OnCollectionUpdated(new System.EventArgs());
			}
		}

		public int IndexOf(DefaultComboBoxItem item)
		{
			return this.List.IndexOf(item);
		}

		public void Remove(DefaultComboBoxItem value)
		{
			this.List.Remove(value);
			this.items.Remove(value.Label);
			this.OnCollectionUpdated(new EventArgs());
		}

		public void Remove(string label)
		{ 		   
			// Only the first item with this label is removed from each list.
			for(int i = 0; i < this.List.Count; i++)
			{
				if((this.List[i] as DefaultComboBoxItem).Label == label)
				{
					this.List.RemoveAt(i);
					break;
				}
			}
			
			this.items.Remove(label);
			this.OnCollectionUpdated(new EventArgs());
		}

		public bool Contains(DefaultComboBoxItem value)
		{
			return this.List.Contains(value);
		}

		protected virtual void OnCollectionUpdated(EventArgs e)
		{
			if (collectionUpdatedHandler != null)
			{
				collectionUpdatedHandler(this, e);
			}
		}
	}
}
