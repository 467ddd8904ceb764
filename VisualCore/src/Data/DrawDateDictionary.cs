/*
 * Maps each date to a DrawObjectList and re-raises every list's SelectItemChanged as its own
 * event, so listeners subscribe once instead of once per list.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using DRARODOR.ImageProcess;
using EvmeNia.Data;
using EvmeNia.Data.Query;
using EvmeNia.Core;
using Visual.Core.Properties;

namespace Visual.Core.Data
{
    /// <summary>
    /// 데이터가 그려지는 사전.
    /// </summary>
    internal class DrawDateDictionary : Dictionary<DateTime, DrawObjectList>
    {
        public DateTime StartDate
        {
            get;
            set;
        }

        public event EventHandler<SelectItemChangedEventArgs> SelectItemChanged;

        public int TotalHour
        {
            get;
            set;
        }

        /// <summary>
        /// Hides the base Add: only calls made through this type hook up the list's event, so
        /// adding through the indexer or a Dictionary reference leaves that list's changes
        /// unreported.
        /// </summary>
        public new void Add(DateTime key, DrawObjectList value)
        {
            base.Add(key, value);
            value.SelectItemChanged += value_SelectItemChanged;
        }

        /// <summary>
        /// Clears each contained list before dropping all the entries.
        /// </summary>
        public new void Clear()
        {
            foreach (DrawObjectList list in base.Values)
            {
                list.Clear();
            }

            base.Clear();
        }

        private void value_SelectItemChanged(object sender, SelectItemChangedEventArgs e)
        {
            this.OnSelectItemChanged(e);
        }

        protected virtual void OnSelectItemChanged(SelectItemChangedEventArgs e)
        {
            if (this.SelectItemChanged != null)
            {
                this.SelectItemChanged(this, e);
            }
        }
    }
}
