/*
 * Keeps one OuterrelData table per River option, each a list of two-value rows tagged with a file
 * code, and reads or writes them as text ending in an END line. When built from a River, the list
 * holds the options' own OuterrelData objects. Parse replaces entries whose FileCode matches a
 * block, so afterwards those entries are new objects that the options do not hold. Clone
 * deep-copies every table, and ToString writes each non-empty table as its code followed by its
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DRARODOR;
using Exception = System.Exception;
using DRARODOR.Data;

namespace COSFIM.Data
{
    /// <summary>
    /// Outerrel
    /// </summary>
    public class Outerrel : List<OuterrelData>, IDataObject, IParseable
    {
        const string END = "END";

        #region 생성자

        public Outerrel()
        {            
        }

        /// <summary>
        /// Adds the options' OuterrelData objects themselves, not copies.
        /// </summary>
        public Outerrel(River river)
            : this()
        {
            foreach (OptionData item in river)
            {
                Add(item.OuterrelData);
            }
        }

        /// <summary>
        /// Used by Clone; each table is cloned, so no row arrays are shared.
        /// </summary>
        Outerrel(List<OuterrelData> list)
        {
            foreach (OuterrelData item in list)
            {
                Add(item.Clone());
            }
        }

        #endregion

        #region Method
        /// <summary>
        /// 복제본 생성
        /// </summary>
        /// <returns>복제본 return</returns>
        public Outerrel Clone()
        {
            return new Outerrel(this);
        }

        #region IParseable 멤버

        public void Parse(string[] fileData)
        {
            // Reads blocks of a code line and a table until a line reading END in any letter case,
            // or until the end of the data; blank lines between blocks are stepped over.
            int indexer = 0;            

            try
            {
                string[] data = null;
                data = ValidateHelper.Validate(fileData, ref indexer, 1);

                while (indexer < fileData.Length)
                {
                    // 마지막 줄의 END를 만나면
                    if (data[0].ToUpper() == END)
                        break;

                    if (!string.IsNullOrEmpty(data[0]))
                    {
                        OuterrelData outerrelData = new OuterrelData(data[0]);
                        outerrelData.Parse(fileData, ref indexer);

                        // Every entry with this code is replaced by the same new table; a code
                        // that matches nothing is parsed only to move the indexer past its rows.
                        for (int i = 0; i < Count; i++)
                        {
                            if (base[i].FileCode == data[0])
                            {
                                base[i] = outerrelData;
                            }
                        }
                    }

                    if (string.IsNullOrEmpty(fileData[indexer].Trim()))
                    {
                        indexer++;
                        data[0] = string.Empty; // 위에 while문 조건에 넣어두면 배열이 [0] 값이 없는 상황이 생김.
                        continue;
                    }

                    data = ValidateHelper.Validate(fileData, ref indexer, 1);
                }
            }
            catch (Exception ex)
            {
                // Errors already wrapped by OuterrelData.Parse are wrapped again with the same
                // indexer.
                throw new COSFIM.IO.IOException(ex.Message, ex, indexer);
            }
        }
        #endregion

        /// <summary>
        /// 텍스트 값 생성
        /// </summary>
        /// <returns>텍스트 값 return</returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < Count; i++)
            {
                // Empty tables are omitted, so reading this text back leaves such entries
                // untouched.
                if (this[i].Count > 0)
                {
                    builder.AppendLine(this[i].FileCode);
                    builder.Append(this[i]);
                    builder.AppendLine();
                }
            }

            // Parse stops at this line.
            builder.Append(END);
            return builder.ToString();
        }
        #endregion

        #region 속성

        /// <summary>
        /// Returns this list itself.
        /// </summary>
        public List<OuterrelData> DataList
        {
            get { return this; }
        }
        #endregion
    }

    /// <summary>
    /// OuterrelData
    /// </summary>
    public class OuterrelData : List<double[]>, IDataObject
    {
        /// <summary>
        /// Outerrel.Parse matches tables by this code.
        /// </summary>
        string fileCode;
        
        #region 생성자

        public OuterrelData(string fileCode)
        {
            this.fileCode = fileCode;            
        }

        protected OuterrelData(OuterrelData clone)
            : this(clone.fileCode)
        {
            foreach (double[] item in clone)
            {
                double[] value = new double[item.Length];
                // Each row array is copied, so editing the clone leaves the source intact.
                Array.Copy(item, value, value.Length);

                Add(value);
            }
        }

        #endregion

        #region Method
        /// <summary>
        /// 복제본 생성
        /// </summary>
        /// <returns>복제본 return</returns>
        public OuterrelData Clone()
        {
            return new OuterrelData(this);
        }

        /// <summary>
        /// Appends to any existing rows: reads a count line, then that many rows in which token 0,
        /// the row number ToString writes, is skipped and tokens 1 and 2 form the pair.
        /// </summary>
        public void Parse(string[] fileData, ref int indexer)
        {
            try
            {
                string[] data = null;
                data = ValidateHelper.Validate(fileData, ref indexer, 1);

                int count = int.Parse(data[0]);

                for (int i = 0; i < count; i++)
                {
                    data = ValidateHelper.Validate(fileData, ref indexer, 3);

                    double[] value = new double[2];
                    value[0] = double.Parse(data[1]);
                    value[1] = double.Parse(data[2]);

                    Add(value);
                }
            }
            catch (Exception ex)
            {
                throw new COSFIM.IO.IOException(ex.Message, ex, indexer);
            }
        }

        /// <summary>
        /// Only the code changes and the rows are kept; the temporary table just supplies the code.
        /// </summary>
        internal void ReLoad(string fileCode)
        {
            OuterrelData outerrel = new OuterrelData(fileCode);

            FileCode = outerrel.FileCode;
        }

        /// <summary>
        /// 텍스트 값 생성
        /// </summary>
        /// <returns>텍스트 값 return</returns>
        public override string ToString()
        {
            // Writes the row count, then each row as its 1-based number followed by its values,
            // each value followed by a space.
            StringBuilder builder = new StringBuilder();

            builder.Append(Count.ToString());
            builder.AppendLine();

            for (int i = 0; i < Count; i++)
            {
                builder.Append(i + 1).ToString();
                builder.Append(" ");

                double[] value = this[i];

                for (int j = 0; j < value.Length; j++)
                {
                    builder.Append(value[j].ToString());
                    builder.Append(" ");
                }
                builder.AppendLine();
            }

            return builder.ToString();
        }
        #endregion

        #region 속성

        /// <summary>
        /// 들어오는 하도 파일명
        /// </summary>
        public string FileCode
        {
            get { return fileCode; }
            set { fileCode = value; }
        }
        #endregion
    }
}
