/*
 * Hosts ParameterControl items as child controls and re-raises their value changes as one
 * strip-level ValueChanged that also carries the item's index. Items is the source of truth: its
 * CollectionUpdated wires item handlers and adds the last item, while UpdateItems reconciles
 * Controls with Items and reorders children to match. Item handlers are attached only when
 * CollectionUpdated fires, so items added with Add alone raise nothing here until another update
 * occurs.
 */
namespace DRARODOR.Controls
{
    using DRARODOR.Controls;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    [DefaultEvent("ValueChanged"), ToolboxItem(true)]
    public class ParameterStrip : BaseControl
    {
        private ParameterCollection _items;

        public event ParameterStripEventHandler ValueChanged;

        public ParameterStrip()
        {
            this.Name = "ParameterStrip";
            this._items = new ParameterCollection();
            this._items.CollectionUpdated += new EventHandler(this._items_CollectionUpdated);
        }

        private void _items_CollectionUpdated(object sender, EventArgs e)
        {
            // Removing before adding keeps exactly one subscription per item however often this
            // handler runs, since removing a delegate that is not attached does nothing.
            for (int i = 0; i < this._items.Count; i++)
            {
                this._items[i].ValueChanged -= new ParameterControlEventHandler(this.ParameterStrip_ValueChanged);
                this._items[i].ValueChanged += new ParameterControlEventHandler(this.ParameterStrip_ValueChanged);
            }
            // Only the last item is added here; others added by AddRange or inserted at an earlier
            // index reach Controls through UpdateItems.
            if (this._items.Count > 0)
            {
                this.Controls.Add(this._items[this._items.Count - 1]);
            }
        }

        private void MatchControlCollToItemColl()
        {
            this.SuspendLayout();
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (this.Controls.Contains(this.Items[i]))
                {
                    // Makes each child's position in Controls equal to its position in Items;
                    // items not yet hosted are skipped.
                    this.Controls.SetChildIndex(this.Items[i], i);
                }
            }
            this.ResumeLayout(false);
            this.Invalidate(true);
        }

        protected virtual void OnItemAdded(ControlEventArgs e)
        {
            if (!this.Controls.Contains(e.Control))
            {
                this.Controls.Add(e.Control);
            }
        }

        protected virtual void OnItemRemoved(ControlEventArgs e)
        {
            if (this.Controls.Contains(e.Control))
            {
                this.Controls.Remove(e.Control);
            }
        }

        private void ParameterStrip_ValueChanged(object sender, ParameterControlEventArgs e)
        {
            if (this.ValueChanged != null)
            {
                // Stays -1 when sender is not in Items; if an item appears twice the last match
                // wins.
                int index = -1;
                for (int i = 0; i < this._items.Count; i++)
                {
                    if (this._items[i].Equals(sender))
                    {
                        index = i;
                    }
                }
                this.ValueChanged(sender, new ParameterStripEventArgs(e, index));
            }
        }

        public void UpdateItems()
        {
            // Equal counts are treated as the same membership, so only the order is fixed and the
            // method returns early.
            if (this.Items.Count == this.Controls.Count)
            {
                this.MatchControlCollToItemColl();
                return;
            }
            else if (this.Items.Count > this.Controls.Count)
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    if (!this.Controls.Contains(this.Items[i]))
                    {
                        this.OnItemAdded(new ControlEventArgs(this.Items[i]));
                    }
                }
            }
            else
            {
                int j = 0;
                // j advances only when a control is kept, because removing one shifts the next
                // into slot j. A child that is not a ParameterControl is removed too, since the
                // cast gives null.
                while (j < this.Controls.Count)
                {
                    Control control = this.Controls[j];
                    if (!this.Items.Contains(control as ParameterControl))
                    {
                        this.OnItemRemoved(new ControlEventArgs(control));
                    }
                    else
                    {
                        j++;
                    }
                }
            }
            this.Invalidate(true);
        }

        [Editor("DRARODOR.Controls.ParameterCollectionEditor", "System.Drawing.Design.UITypeEditor"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), RefreshProperties(RefreshProperties.All), Description("파라미터 컨트롤 아이템 컬렉션을 편집 합니다.")]
        public ParameterCollection Items
        {
            get
            {
                return this._items;
            }
        }

        public ParameterControl this[int index]
        {
            get
            {
                return this._items[index];
            }
        }
    }
}
