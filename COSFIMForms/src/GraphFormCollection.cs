/*
 * Keeps the open graph forms and removes each one automatically when it closes. Forms are looked
 * up by chart title, either by exact title or by title containing a key. A single
 * series-visibility setting can be pushed to every form currently held.
 */
using System;
using System.Collections.Generic;
using COSFIM.Controls;

namespace COSFIM.Forms
{
    class GraphFormCollection : List<GraphForm>
    {
        SeriesVisibleType type = SeriesVisibleType.Show;

        #region Constructors

        public GraphFormCollection() { }

        #endregion

        #region Indexers

        /// <summary>
        /// A key that no title contains gives index -1, which the base list rejects with
        /// ArgumentOutOfRangeException.
        /// </summary>
        public GraphForm this[string key]
        {
            get { return base[IndexOf(key)]; }
            set { base[IndexOf(key)] = value; }
        }

        #endregion

        #region Methods

        public new void Add(GraphForm data)
        {
            base.Add(data);
            // Detaching before attaching leaves exactly one Closed handler when the same form is
            // added more than once.
            data.Closed -= new EventHandler(Form_Closed);
            data.Closed += new EventHandler(Form_Closed);
        }

        private void Form_Closed(object sender, EventArgs e)
        {
            base.Remove(sender as GraphForm);
        }

        /// <summary>
        /// Matching uses ChartTitle, so two distinct forms with equal titles resolve to the first
        /// one.
        /// </summary>
        public int IndexOf(GraphForm item)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].ChartTitle == item.ChartTitle)
                    return i;

            return -1;
        }

        public int IndexOf(string key)
        {
            // This is a substring match, so the key "A1" also finds a form titled "A10".
            for (int i = 0; i < Count; i++)
                if (this[i].ChartTitle.IndexOf(key) > -1)
                    return i;

            return -1;
        }

        public new void Clear()
        {
            if (Count == 0)
                return;

            // Forms are disposed and removed from the end backward until the list is empty.
            int index = Count - 1;
            do
            {
                this[index].Dispose();
                RemoveAt(index);
                index--;
            } while (Count != 0);
        }

        #endregion

        #region Properties

        public SeriesVisibleType SeriesVisibleType
        {
            get { return type; }
            set
            {
                // Only forms present now receive the value; forms added later keep their own
                // setting because Add does not apply it.
                type = value;
                foreach (GraphForm item in this)
                    item.Chart.SeriesVisibleType = type;
            }
        }

        #endregion
    }
}
