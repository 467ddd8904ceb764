/*
 * Keeps graph windows in a list keyed by their Text. Adding a graph whose text is already present
 * disposes the old window and puts the new one in its slot and screen position. Each graph removes
 * itself from the list when its Closed event fires, and Clear disposes every window.
 */
using System;
using System.Collections.Generic;

namespace FLDWAV.Forms
{
    class BaseGraphCollection : List<BaseGraph>
    {
        public BaseGraphCollection() : base() { }

        /// <summary>
        /// <paramref name="text"/>와 일치하는 BaseGraph를 반횐 합니다.
        /// </summary>
        /// <param name="text">찾을 문자열</param>
        /// <returns>찾지 못할 시 null을 반환합니다.</returns>
        public BaseGraph this[string text]
        {
            get
            {
                foreach (BaseGraph item in this)
                {
                    if (item.Text == text)
                    {
                        return item;
                    }
                }
                return null;
            }
            set
            {
                // Replaces every entry whose text matches and that is a different object;
                // assigning the instance already stored does nothing.
                for (int i = 0; i < base.Count; i++)
                {
                    if (base[i].Text == text && !ReferenceEquals(base[i], value))
                    {
                        System.Drawing.Point p = base[i].Location;
                        base[i].Dispose();
                        base[i] = value;
                        base[i].Location = p;
                    }
                }
            }
        }

        public void Add(BaseGraph data)
        {
            if (this[data.Text] != null)
            {
                this[data.Text] = data;
            }
            else
            {
                base.Add(data);
            }
            // Unsubscribing first keeps the handler attached only once when the same graph is
            // added again.
            this[data.Text].Closed -= new EventHandler(Form_Closed);
            this[data.Text].Closed += new EventHandler(Form_Closed);
        }

        private void Form_Closed(object sender, EventArgs e)
        {
            this.Remove(sender as BaseGraph);
        }

        public bool Contains(string text)
        {
            foreach (BaseGraph item in this)
            {
                if (item.Text == text)
                {
                    return true;
                }
            }
            return false;
        }

        public new void Clear()
        {
            int i = base.Count;
            if (i == 0) return;
            int j = i - 1;
            // Walks from the last entry down, disposing each window before removing it.
            do
            {
                base[j].Dispose();
                this.RemoveAt(j);
                j--;
            } while (this.Count != 0);
        }
    }
}
