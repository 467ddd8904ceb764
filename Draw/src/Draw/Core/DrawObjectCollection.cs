/*
 * Holds a drawing's objects in draw order, along with a nested collection of selected items and
 * the document's name, size and read-only flag that DrawReader and DrawWriter use. Every add path
 * goes through Add, which ignores nulls and duplicates. Selection is tracked twice: as each
 * object's Select flag and as membership in SelectItems. UnSelectAll and SelectRectangle update
 * both, while SelectAll sets only the flags. Drawing walks the list in order, so later items paint
 * over earlier ones.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Draw.Core
{
    [CLSCompliant(true)]
    public class DrawObjectCollection : CollectionBase, ICloneable
    {
        #region Field

        /// <summary>
        /// Created lazily by SelectItems. ContainsSizer and SelectCount read the field directly so
        /// that asking never creates it.
        /// </summary>
        private DrawObjectCollection selectItems;

        private string name = string.Empty;
        private Size size = Size.Empty;
        private bool readOnly = false;

        #endregion Field

        #region Indexer

        public DrawObject this[int index]
        {
            get
            {
                // With as, a slot holding something other than a DrawObject yields null instead of
                // throwing.
                return this.List[index] as DrawObject;
            }
            set
            {
                this.List[index] = value;
            }
        }

        /// <summary>
        /// Searches by each object's Index property, not by list position. A key of -1 returns null
        /// at once; DrawReader calls this to turn saved child keys back into objects.
        /// </summary>
        internal DrawObject GetObjectByIndex(int key)
        {
            if (key == -1)
            {
                return null;
            }

            foreach (DrawObject obj in this.List)
            {
                if (obj.Index == key)
                {
                    return obj;
                }
            }
            return null;
        }

        #endregion Indexer

        #region 메서드

        public void Add(DrawObject data)
        {
            if (data == null)
                return;

            // The duplicate check uses the list's Contains, and so Equals, which keeps the same
            // object from being listed twice.
            if (!this.Contains(data))
            {
                this.List.Add(data);
            }
        }

        public void AddRange(DrawObject[] items)
        {
            foreach (DrawObject item in items)
            {
                if (item != null)
                {
                    this.Add(item);
                }
            }
        }

        public void AddCollection(DrawObjectCollection collection)
        {
            foreach (DrawObject item in collection)
            {
                if (item != null)
                {
                    this.Add(item);
                }
            }
        }

        public int IndexOf(DrawObject item)
        {
            if (item == null)
                return -1;
            else
                return this.List.IndexOf(item);
        }

        public void Remove(DrawObject value)
        {
            if (value == null)
                return;

            // Clears the Select flag only of an item that was actually removed; SelectItems is not
            // touched here.
            if (this.List.Contains(value))
            {
                this.List.Remove(value);
                value.Select = false;
            }
        }

        public bool Contains(DrawObject value)
        {
            return this.List.Contains(value);
        }

        public void Draw(Graphics g)
        {
            // Two passes: connector lines from each IConnectable to its Child are drawn first, so
            // all shapes then paint over them.
            IConnectable connectItem;
            foreach (DrawObject item in this.List)
            {
                if (item is IConnectable)
                {
                    connectItem = item as IConnectable;

                    if (connectItem.Child != null)
                    {
                        Connector.Draw(g, item, connectItem.Child);
                    }
                }
            }

            foreach (DrawObject item in this.List)
            {
                // In read-only mode DrawPoint items are skipped, while connectors drawn in the
                // first pass still show.
                if (this.readOnly && (item is DrawPoint))
                    continue;

                item.Draw(g);
            }
        }

        public DrawObject Contains(int x, int y)
        {
            Point p = new Point(x, y);
            return this.Contains(p);
        }

        /// <summary>
        /// Returns the first hit in list order, or null when nothing contains the point.
        /// </summary>
        public DrawObject Contains(Point location)
        {
            foreach (DrawObject item in this.List)
            {
                if (item.IsContain(location))
                {
                    return item;
                }
            }
            return null;
        }

        public bool ContainsSizer(Point location)
        {
            if (this.selectItems == null)
                return false;

            foreach (DrawObject item in this.SelectItems)
            {
                if (item.IsContainSizer(location))
                {
                    return true;
                }
            }
            return false;
        }

        public DrawObject GetObject(int objectIndex)
        {
            foreach (DrawObject item in this)
            {
                if (item.Index == objectIndex)
                {
                    return item;
                }
            }
            return null;
        }

        public void UnSelectAll()
        {
            foreach (DrawObject item in this.List)
            {
                item.Select = false;
            }
            if (this.selectItems != null)
            {
                this.selectItems.Clear();
            }
        }

        public void SelectAll()
        {
            foreach (DrawObject item in this.List)
            {
                item.Select = true;
            }
        }

        /// <summary>
        /// Adds every object that intersects rect to the selection without clearing earlier picks.
        /// It then moves each selected item to the end of the list so it draws on top: list A,B,C
        /// with B selected becomes A,C,B.
        /// </summary>
        public void SelectRectangle(Rectangle rect)
        {
            foreach (DrawObject item in this.List)
            {
                if (item.IntersectsWith(rect))
                {
                    item.Select = true;
                    this.SelectItems.Add(item);
                }
            }

            foreach (DrawObject select in this.SelectItems)
            {
                this.List.Remove(select);
                this.List.Add(select);
            }
        }

        /// <summary>
        /// Keeps the current Size.
        /// </summary>
        public void Init(string name)
        {
            this.Init(name, this.size);
        }

        public void Init(string name, Size size)
        {
            this.name = name;
            this.size = size;
            this.List.Clear();
            // Going through SelectItems creates the selection collection if needed, so it is
            // non-null after Init.
            this.SelectItems.Clear();
            Counter.ObjectCounter.Init();
        }

        public void Plus()
        {
        }

        public void Minus()
        {
        }

        public object[] ToArray()
        {
            return this.InnerList.ToArray();
        }

        #endregion 메서드

        #region 프로퍼티

        public DrawObjectCollection SelectItems
        {
            get
            {
                if (null == selectItems)
                {
                    selectItems = new DrawObjectCollection();
                }
                return selectItems;
            }
        }

        public int SelectCount
        {
            get
            {
                // Reads the field rather than SelectItems, so this returns 0 without creating the
                // collection when none exists.
                int result = 0;
                if (selectItems != null)
                {
                    result = selectItems.Count;
                }

                return result;
            }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public Size Size
        {
            get { return this.size; }
            set { this.size = value; }
        }

        public bool ReadOnly
        {
            get { return this.readOnly; }
            set { this.readOnly = value; }
        }

        #endregion 프로퍼티

        #region System.ICloneable

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Each item is copied through its own Clone. Name, Size, ReadOnly and the selection are
        /// not carried over to the new collection.
        /// </summary>
        public DrawObjectCollection Clone()
        {
            DrawObjectCollection clone = new DrawObjectCollection();
            foreach (DrawObject item in this)
            {
                clone.Add(item.Clone());
            }
            return clone;
        }

        #endregion System.ICloneable
    }
}
