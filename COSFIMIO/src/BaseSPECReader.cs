/*
 * Generic base for spec-file readers. The constructor opens the file and calls the subclass's
 * Parse at once. Parse is expected to call ValiDateLines, walk the lines with the GetLine cursor
 * and add typed records to List. Every GetLine overload and EntryPointMove share one index, so
 * each call continues where the last one stopped. Callers then read the records through the
 * indexer, Count, List or enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DRARODOR.IO;

namespace COSFIM.IO
{
    public abstract class BaseSPECReader<T> : IEnumerable
    {
        private DRARODOR.TextStreamReader reader;
        private string[] lines;
        private int entryPoint;
        protected abstract void Parse();

        private List<T> list = new List<T>();

        protected BaseSPECReader(string filePath)
        {
            reader = new StreamReader(filePath);
            // Parse runs inside the base constructor, so a subclass's records are loaded before
            // its own constructor body executes.
            Parse();
        }

        /// <summary>
        /// Keeps only nonblank lines, each trimmed, so indices used later count nonblank lines
        /// only.
        /// </summary>
        protected virtual void ValiDateLines()
        {
            lines = reader.ReadLines();

            string temp;
            List<string> list = new List<string>();
            for (int i = 0; i < lines.Length; i++)
            {
                temp = lines[i].Trim();
                if (!String.IsNullOrEmpty(temp))
                    list.Add(temp);
            }

            lines = list.ToArray();
        }

        /// <summary>
        /// A positive argument first advances the cursor by that amount. The line at the cursor is
        /// returned and the cursor moves one past it. Example: with the cursor at 0, GetLine(3)
        /// returns lines[3] and leaves the cursor at 4.
        /// </summary>
        protected string GetLine(int entryPoint)
        {
            if (entryPoint > 0)
                EntryPointMove(entryPoint);

            // The clamp compares the argument, not the cursor. With 5 lines, GetLine(7) moves the
            // cursor to 4 and returns the last line.
            if (Lines.Length - 1 < entryPoint)
                this.entryPoint = lines.Length - 1;

            string ret = lines[this.entryPoint];

            this.entryPoint++;

            return ret;
        }

        protected string GetLine()
        {
            return GetLine(0);
        }

        /// <summary>
        /// Scans forward from the cursor and returns the first line containing key, leaving the
        /// cursor just after it. If no remaining line matches, indexing past the array throws
        /// IndexOutOfRangeException.
        /// </summary>
        protected string GetLine(string key)
        {
            string line = GetLine();
            while(line.IndexOf(key) == -1)
                line = GetLine();

            return line;
        }

        protected void EntryPointMove(int length)
        {
            entryPoint += length;
        }

        public DRARODOR.TextStreamReader Reader
        {
            get { return reader; }
            set { reader = value; }
        }

        protected string[] Lines
        {
            get { return lines; }
            set { lines = value; }
        }

        protected int EntryPoint
        {
            get { return entryPoint; }
        }

        public T this[int index]
        {
            get { return list[index]; }
        }

        public List<T> List
        {
            get { return list; }
        }

        public int Count
        {
            get { return list.Count; }
        }

        #region ## IEnumerable 멤버 ##
        /// <summary>
        /// Enumerates the parsed records as objects; the subclasses' foreach loops cast them back
        /// to T.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
        #endregion
    }
}
