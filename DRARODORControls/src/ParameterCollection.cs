/*
 * Typed list of ParameterControl items that reports structural changes through CollectionUpdated,
 * which ParameterStrip uses to wire item events and add child controls. AddRange raises the event
 * once after all items are in, while Insert and Remove raise it on each call.
 */
namespace DRARODOR.Controls
{
    using DRARODOR.Controls;
    using System;
    using System.Collections;
    using System.ComponentModel;

    public class ParameterCollection : CollectionBase
    {
        [Description("컬렉션이 업데이트 될 때 발생합니다.")]
        public event EventHandler CollectionUpdated;

        /// <summary>
        /// Raises no CollectionUpdated, so listeners learn of this item only on a later update or
        /// reconciliation.
        /// </summary>
        public void Add(ParameterControl data)
        {
            base.List.Add(data);
        }

        public void AddRange(ParameterControl[] items)
        {
            foreach (ParameterControl control in items)
            {
                base.List.Add(control);
            }
            this.OnCollectionUpdated(new EventArgs());
        }

        public void Insert(int index, ParameterControl item)
        {
            base.List.Insert(index, item);
            this.OnCollectionUpdated(new EventArgs());
        }

        public void CopyTo(ParameterControl[] array, int index)
        {
            base.List.CopyTo(array, index);
        }

        public int IndexOf(ParameterControl item)
        {
            return base.List.IndexOf(item);
        }

        public void Remove(ParameterControl value)
        {
            base.List.Remove(value);
            this.OnCollectionUpdated(new EventArgs());
        }

        public bool Contains(ParameterControl value)
        {
            return base.List.Contains(value);
        }

        protected virtual void OnCollectionUpdated(EventArgs e)
        {
            if (this.CollectionUpdated != null)
            {
                this.CollectionUpdated(this, e);
            }
        }

        public ParameterControl this[int index]
        {
            get
            {
                // The as-cast yields null rather than throwing if a non-ParameterControl ends up
                // in the list.
                return (base.List[index] as ParameterControl);
            }
        }
    }
}
