/*
 * Keeps a list of distinct integers loaded from a text file made of a count line followed by one
 * line of values. The constructor reads a fixed path if that file exists. Parse adds each value
 * through the Add override, which drops repeats, and ToString writes the count and the values back
 * in the same layout.
 */
using System.Collections.Generic;
using System.Text;
using DRARODOR;
using DRARODOR.Data;
using DRARODOR.IO;
using COSFIM.IO;

namespace COSFIM.Data
{
    /// <summary>
    /// [v3.0.0]NDAM.ORD
    /// </summary>
    public class NDANORD : List<int>, IParseable, IDataObject
    {

        #region -- constructor --

        public NDANORD()
        {
            // A missing file leaves the list empty without raising anything.
            Read();
        }

        #endregion

        /// <summary>
        /// 지정된 값을 저장한다.
        /// </summary>
        /// <param name="value"></param>
        public new void Add(int value)
        {
            // Skips values already present, so a header of 3 with "2 5 2" leaves [2, 5] and Count
            // becomes 2.
            if (!Contains(value))
            {
                base.Add(value);
            }
        }

        #region -- internal --

        /// <summary>
        /// NDAM.ORD
        /// </summary>
        internal void Read()
        {
            string path = "C:\\COSFIM\\blc\\NDAM.ORD";
            if (System.IO.File.Exists(path))
            {
                StreamReader sr = new StreamReader(path);
                // Clear runs first so that reading again replaces the contents; Parse on its own
                // only adds to what is already there.
                Clear();
                Parse(sr.ReadLines());
            }
        }
        #endregion

        #region -- IParseable --

        public void Parse(string[] lines)
        {
            // 파일 파싱
            int index = 0;
            try
            {
                string[] datum = null;
                // 댐 갯수
                datum = ValidateHelper.Validate(lines, ref index, 1);
                if (string.IsNullOrEmpty(datum[0])) return;    // 내용이 없을 경우 종료(주의)!
                int count = int.Parse(datum[0]);
                //
                datum = ValidateHelper.Validate(lines, ref index, count);
                for (int i = 0; i < count; i++)
                {
                    Add(int.Parse(datum[i]));
                }
            }
            catch (System.Exception ex)
            {
                throw new IOException(ex.Message, ex, index);
            }
        }

        #endregion
        #region -- IDataObject --

        /// <summary>
        /// NDAM.ORD 파일을 생성하여 반환한다.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // An empty list writes nothing, not even a count line.
            if (Count == 0)
            {
                return string.Empty;
            }
            StringBuilder data = new StringBuilder(512);
            data.Append(Count.ToString());
            data.AppendLine();
            foreach (int item in this)
            {
                data.Append(item.ToString());
                // Each value, the last included, is followed by a space, and no line break follows
                // the values.
                data.Append(" ");
            }
            return data.ToString();
        }
        #endregion
    }
}
