/*
 * Holds the Sizer resize handles of a selected object in a CollectionBase list. The Add methods
 * ignore null entries and empty rectangles, and Add(Sizer) skips a handle already in the list.
 * IsContain hit-tests a point against the handles in order and records the first hit in
 * SizerIndex, so a caller checks a point and then reads which handle was hit. Draw fills each
 * handle's rectangle in black.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;


namespace Draw.Core
{
    [CLSCompliant(true)]
    public class SizerCollection : CollectionBase
    {
        #region field
        /// <summary>
        /// -1 before any IsContain call and after a call that found no handle.
        /// </summary>
        private int sizerIndex = -1;
        #endregion

        #region indexer
        public int SizerIndex
        {
            get { return sizerIndex; }
        }

        public Sizer this[int index]
        {
            get { return this.List[index] as Sizer; }
            set { this.List[index] = value; }
        }
        #endregion

        #region function
        public void Add(Sizer data)
        {
            if(data == null)
            {
                return;
            }

            if(!this.Contains(data))
            {
                this.List.Add(data);
            }
        }

        /// <summary>
        /// No duplicate check here: each call adds a new Sizer.
        /// </summary>
        public void Add(Rectangle rect)
        {
            if(rect == Rectangle.Empty)
            {
                return;
            }
            this.List.Add(new Sizer(rect));
        }

        public void AddRange(Sizer[] items)
        {
            foreach(Sizer item in items)
            {
                if(item != null)
                {
                    this.Add(item);
                }
            }
        }

        public int IndexOf(Sizer item)
        {
            if(item == null)
            {
                return -1;
            }

            return this.List.IndexOf(item);
        }

        public void Remove(Sizer value)
        {
            if(value == null)
            {
                return;
            }

            if(this.List.Contains(value))
            {
                this.List.Remove(value);
            }
        }

        public bool Contains(Sizer value)
        {
            return List.Contains(value);
        }

        public bool IsContain(Point location)
        {
            bool val = false;
            // Reset first so a miss leaves -1 instead of an earlier hit.
            sizerIndex = -1;
            for(int i=0;i<List.Count;i++)
            {
                val = (List[i] as Sizer).IsContain(location);
                if(val)
                {
                    sizerIndex = i;
                    return true;
                }
            }

            return val;
        }

        public void Draw(Graphics g)
        {
            foreach(Sizer sizer in List)
            {
                g.FillRectangle(System.Drawing.Brushes.Black, sizer.ClientRect);
            }
        }
        #endregion
    }
}
