/*
 * Keeps one inflow record per channel, numbered from 1, and reads or writes them as a block of
 * station sections. Parse takes a shared line position by reference, so it can run in the middle
 * of a larger file and leaves the position after its last line. Each section's number line is read
 * here, and the rest of the section is handed to OuterInData.Parse. ToString writes only channels
 * that hold values, and ReLoad swaps in empty channels when the count changes.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DRARODOR.Data;
using COSFIM.IO;

namespace COSFIM.Data
{
    /// <summary>
    /// 외부 유입 자료 클래스
    /// </summary>
    public class OuterIn : IDataObject, IEnumerable<OuterInData>
    {
        /// <summary>
        /// 외부 유입 자료 컬렉션
        /// ※ indexer로 사용
        /// </summary>
        private List<OuterInData> data;

        #region -- constructor --

        public OuterIn(int channelCount)
        {
            data = new List<OuterInData>(channelCount);
            for (int i = 0; i < channelCount; i++)
            {
                // Channel numbers start at 1 while list positions start at 0.
                data.Add(new OuterInData(i + 1));
            }
        }

        #endregion

        #region -- interface(IDataObject) --

        /// <summary>
        /// Same channel count, with every channel empty.
        /// </summary>
        public OuterIn Clone()
        {
            return new OuterIn(data.Count);
        }

        /// <summary>
        /// 외부 유입 데이터 파일(OuterIn.dat)을 파싱한다.
        /// (COSFIM v3.0.0 >= )
        /// </summary>
        public void Parse(string[] fileData, ref int indexer)
        {
            try
            {
                string[] datum = null;
                // 입력지점 갯수
                datum = ValidateHelper.Validate(fileData, ref indexer, 1);
                // Number of station sections that follow; channels not named in the file keep
                // their existing entry.
                int iRecord = int.Parse(datum[0]);
                for (int i = 0; i < iRecord; i++)
                {
                    datum = ValidateHelper.Validate(fileData, ref indexer, 1);
                    int staNum = int.Parse(datum[0]);
                    OuterInData item = new OuterInData(staNum);
                    item.Parse(fileData, ref indexer);
                    // Station numbers are 1-based, so station 3 replaces this[2]; a number of 0 or
                    // one above the channel count throws.
                    this[staNum - 1] = item;
                }
            }
            catch (System.Exception ex)
            {
                // Errors from OuterInData.Parse are already IOException and are wrapped once more
                // here with the current position.
                throw new IOException(ex.Message, ex, indexer);
            }
        }

        internal void ReLoad(int channelCount)
        {
            // The same count keeps all data; any other count replaces every channel with an empty
            // one, dropping values even for channels that still exist.
            if (data.Count == channelCount)
            {
                return;
            }
            OuterIn newData = new OuterIn(channelCount);
            data = newData.data;
        }

        /// <summary>
        /// 외부 유입 데이터 파일(OuterIn.dat) 양식
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            //
            int count = 0;
            // Only channels with at least one value are counted and written, so the header matches
            // the number of sections that follow.
            for (int i = 0; i < data.Count; i++)
            {
                if (this[i].Count > 0)
                {
                    count++;
                }
            }
            if (count == 0)
            {
                return string.Empty;
            }
            builder.Append(count);
            builder.AppendLine();
            for (int i = 0; i < data.Count; i++)
            {
                if (this[i].Count > 0)
                {
                    builder.Append(data[i]);
                }
            }
            // A blank line closes the block after the last section.
            builder.AppendLine();
            //
            return builder.ToString();
        }

        #endregion

        #region -- properties --

        /// <summary>
        /// Number of channels, not number of values.
        /// </summary>
        public int Count
        {
            get { return data.Count; }
        }

        #endregion

        #region -- interface(IEnumerable<OutIn Data>) --

        /// <summary>
        /// 외부 유입 데이터를 색인한다.
        /// </summary>
        /// <param name="index">채널</param>
        /// <returns></returns>
        public OuterInData this[int index]
        {
            get
            {
                // index is the channel number minus one.
                return data[index];
            }
            set
            {
                data[index] = value;
            }
        }

        public IEnumerator<OuterInData> GetEnumerator()
        {
            return data.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
