/*
 * Keeps an undo/redo history of BackData entries with a cursor, entryPoint, that counts how many
 * entries are done. Back moves the cursor down and returns the entry it passes. Front returns the
 * entry at the cursor and moves up. Each returns null once it reaches its end.
 */
using System;
using System.Collections;

namespace Draw.Core
{
    [CLSCompliant(true)]
	public class BackList
	{
        #region field
        private ArrayList innerList;
        private int entryPoint;
        #endregion

        #region constructor & destructor
        public BackList()
        {
            innerList = new ArrayList();
        }

        public void Initialize()
        {
            this.innerList.Clear();
            this.entryPoint = 0;
        }

        #endregion

        #region function
        public void Push(BackData value)
        {
            // With 3 entries and the cursor at 1 after undoing, entries 1 and 2 are dropped, so
            // the redo history ends at a new push.
            if(this.entryPoint != this.innerList.Count)
            {
                this.innerList.RemoveRange(this.entryPoint, this.innerList.Count - this.entryPoint);
            }
            this.innerList.Add(value);
            this.entryPoint++;
        }

        public void Push(BackMode mode, object value)
        {
            this.Push(new BackData(mode, value));
        }

        public BackData Back()
        {
            if(this.entryPoint == 0)
            {
                return null;
            }
            this.entryPoint--;

            return this.innerList[this.entryPoint] as BackData;
        }

        public BackData Front()
        {
            if(this.entryPoint == this.innerList.Count)
            {
                return null;
            }

            return this.innerList[this.entryPoint++] as BackData;

        }
        #endregion
    }
}
