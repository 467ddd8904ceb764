/*
 * Loads a BLC text file and turns its RFSTN and WLSTN rows into a list of BLCData in file order,
 * with the RFSTN rows first. After parsing, an upstream file has its last entry replaced by a
 * DAMSTN entry. A downstream file instead gets DAMSTN entries appended from RORDAM.SPEC, matched
 * through the basin code that BASIN.SPEC gives for the first two characters of the file name. All
 * parsing finishes in the constructor. Afterwards the name lookups scan the list and return the
 * first WLSTN match.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DRARODOR.COSFIM;
using System.IO;
using COSFIM.IO.SPEC;
namespace COSFIM.IO
{
    /// <summary>
    /// blc 파일을 SpecDataIO로 파싱해주는 파서이다.
    /// </summary>
    public class BLCReader : BaseReader, System.Collections.IEnumerable
    {
        /// <summary>
        /// BLC 데이터에 대한 배열이다.
        /// </summary>
        private List<BLCData> list;
        /// <summary>
        /// Set by the caller; decides in Parse whether the last parsed entry becomes a DAMSTN or
        /// DAMSTN entries are appended from the SPEC files.
        /// </summary>
        private bool isDownStream;
        /// <summary>
        /// Only its first two characters are used, as the file code compared with
        /// BasinSPECData.FileCode in the downstream branch of Parse.
        /// </summary>
        private string fileName;

        public BLCReader(string filePath, bool isDownStream)
        {
            this.list = new List<BLCData>();
            this.isDownStream = isDownStream;
            // Backslashes become '/' first so the name is cut after the last separator whichever
            // style the caller's path uses.
            this.fileName = Path.GetFileName(filePath.Replace('\\', '/'));

            string text = File.ReadAllText(filePath, Encoding.Default);
            // With CRLF reduced to LF, splitting on '\n' leaves no '\r' at line ends, which would
            // otherwise stick to the last token of each row.
            text = text.Replace("\r\n", "\n");
            this.Lines = text.Split(new char[] { '\n' });
            // Parsing happens here, so a constructed reader is already complete and a malformed
            // file fails at construction.
            this.Parse();
        }

        public int GetWLSTNChannelNumber(string name)
        {
            foreach (BLCData data in list)
            {
                if (data.Type == BLCType.WLSTN && data.Name == name)
                    return data.ChannelNumber;
            }

            return -1;
        }

        /// <summary>
        /// The returned index counts WLSTN entries only: for the list RFSTN a, WLSTN b, RFSTN c,
        /// WLSTN d, the name d gives 1, not 3. An upstream file's last WLSTN has become DAMSTN by
        /// now and yields -1.
        /// </summary>
        public int GetWLSTNIndex(string name)
        {
            int index = 0;

            for (int i = 0; i < list.Count; i++)
            {
                BLCData data = list[i];
                if (data.Type == BLCType.WLSTN)
                {
                    if (data.Name == name)
                        return index;
                    index++;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the stored object itself, so changes to it are seen by later lookups; null when
        /// no WLSTN entry has the name.
        /// </summary>
        public BLCData GetWLSTNData(string name)
        {
            foreach (BLCData data in list)
            {
                if (data.Type == BLCType.WLSTN && data.Name == name)
                    return data;
            }
            return null;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        /// <summary>
        /// blc 파일의 내용을 파싱해주는 메서드이다.
        /// SPEC 파일들중 이미 파싱된 내용이 필요한 파일들은 이 곳에서 파싱된다.
        /// </summary>
        protected override void Parse()
        {
            //텍스트라인과 EntryPoint를 유효화한다.
            ValiDateLines();
            // RFSTN must be parsed first, since both passes share EntryPoint and the WLSTN pass
            // starts from where this one stopped.
            BLCTypeParse(BLCType.RFSTN);
            // Moves EntryPoint by -2 before the WLSTN heading is searched, so lines consumed at
            // the end of the RFSTN pass, including the line that ended it, are searched again.
            this.EntryPointMove(-2);
            BLCTypeParse(BLCType.WLSTN);

            if (list.Count > 0)
            {
                //WLStn+DamStn 인경우 마지막 WLStn을 DamStn로 변경 함.
                if (isDownStream == false)
                {
                    // A fresh object is used instead of changing Type, so Warning, Signal and
                    // Flood go back to NullValue while name, channel and code are carried over.
                    BLCData data = new BLCData(BLCType.DAMSTN);
                    data.Name = list[list.Count - 1].Name;
                    data.ChannelNumber = list[list.Count - 1].ChannelNumber;
                    data.Code = list[list.Count - 1].Code;
                    list[list.Count - 1] = data;
                }
                else
                {
                    // Requires a file name of at least two characters; a name such as AB.blc gives
                    // the code AB.
                    string fileCode = fileName.Substring(0, 2);
                    BasinSPECReader basinSpecReader = new BasinSPECReader(@"C:\COSFIM\GUI\BASIN.SPEC");
                    int code = -1;

                    foreach (BasinSPECData data in basinSpecReader)
                    {
                        if (data.FileCode == fileCode)
                        {
                            code = data.Code;
                            break;
                        }
                    }

                    // When no basin matches the file code, the list keeps only the parsed RFSTN
                    // and WLSTN entries.
                    if (code == -1)
                        return;
                    else
                    {
                        RORDamSPECReader specRor = new RORDamSPECReader(@"C:\COSFIM\GUI\RORDAM.SPEC");
                        foreach (RORDamSpecData data in specRor)
                        {
                            // Every RORDAM.SPEC row whose WaterSystem equals the basin Code is
                            // appended in that file's order; these entries keep ChannelNumber 0
                            // and NullValue thresholds.
                            if (data.WaterSystem == code)
                            {
                                BLCData blcData = new BLCData(BLCType.DAMSTN);
                                blcData.Name = data.Name;
                                blcData.Code = data.Code;
                                list.Add(blcData);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 자료를 파싱해주는 메서드이다.
        /// </summary>
        /// <param name="type">파싱할 자료의 유형</param>
        private void BLCTypeParse(BLCType type)
        {
            // The heading line for the type, named by EnumName.Of, positions the read; its text is
            // not used.
            string text = this.GetLine(EnumName.Of(type));

            // The loop ends at index Lines.Length - 1, so a final line, such as the empty string
            // left after a trailing newline, is never read.
            while (EntryPoint != Lines.Length - 1)
            {
                text = this.GetLine();

                // A line beginning with "C" ends the section.
                if (text.Substring(0, 1) == "C")
                    return;

                //공백문자를 기준으로 나누어진 문자배열
                string[] dataList = text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                //현재 유형의 자료에 대한 저장용 객체
                BLCData data = new BLCData(type);

                // Rows whose first token parses as a number are skipped without being added.
                if (Information.IsNumeric(dataList[0]) == false)
                {
                    data.Name = dataList[0];

                    if (type == BLCType.WLSTN)
                    {
                        // A WLSTN row with two or fewer tokens ends the whole section, not just
                        // that row.
                        if (dataList.Length <= 2)
                            break;

                        data.ChannelNumber = Int32.Parse(dataList[1]);
                        data.Code = Int32.Parse(dataList[2]);

                        double outValue;
                        // The thresholds are positional. A row "A 3 101 1.5 x" gives Warning 1.5,
                        // while Signal stays at NullValue because "x" does not parse. Flood needs
                        // all six tokens.
                        if (dataList.Length > 3)
                        {
                            if (Double.TryParse(dataList[3], out outValue))
                                data.Warning = outValue;

                            if (dataList.Length > 4)
                            {
                                if (Double.TryParse(dataList[4], out outValue))
                                    data.Signal = outValue;

                                if (dataList.Length > 5)
                                {
                                    if (Double.TryParse(dataList[5], out outValue))
                                        data.Flood = outValue;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Non-WLSTN rows have no channel; the code comes from the second token and
                        // stays 0 when it is not an integer.
                        data.ChannelNumber = -1;
                        System.Int32 outCode;

                        if (Int32.TryParse(dataList[1], out outCode))
                            data.Code = outCode;
                    }

                    list.Add(data);
                }
            }
        }
        #region 속성
        public bool IsDownStream
        {
            get { return isDownStream; }
            private set { isDownStream = value; }
        }

        /// <summary>
        /// Returns the internal list itself, so additions or removals by a caller change what the
        /// lookups and indexer see.
        /// </summary>
        public List<BLCData> BLCDataList
        {
            get
            {
                return list;
            }
        }

        public int Count
        {
            get
            {
                return list.Count;
            }
        }
        #endregion

        public BLCData this[int index]
        {
            get
            {
                return list[index];
            }
        }

    }

}
