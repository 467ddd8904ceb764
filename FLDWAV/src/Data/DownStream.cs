using System;
using System.Text;
using DRARODOR.Data;
namespace FLDWAV.Data
{
#if false // 같은 인터페이스의 전체판 (WaterLeveloffset, IDataObject) 이 StreamSet.cs 에 있습니다.
    /// <summary>
    /// 하류 경계조건
    /// </summary>
    interface IDownStream : IStream
    {
        /// <summary>
        /// 하류 경계 조건 유형
        /// </summary>
        DownStreamType DownStreamType
        { get; set; }
        /// <summary>
        /// 상위 경계 조건인 상류 경계 조건의 단면수
        /// </summary>
        int ParentSectionCount
        { get; set; }
        /// <summary>
        /// 상위 경계 조건의 파일코드
        /// </summary>
        string ParentFileCode
        { get; set; }
        /// <summary>
        /// 수리모형일경우에 지점에 해당되는 단면번호
        /// </summary>
        int SectionNumber
        { get; set; }
        /// <summary>
        /// 실시간 자료일때 관측소명을 말함
        /// </summary>
        string LastWLSTNName
        { get; set; }
    }
#endif

    /// <summary>
    /// DMCHW, KRIVER, UKRIVER return type 
    /// </summary>
    internal class DownStream : BaseStream, IDownStream
    {
        const string START = "Down Stream Boundary Condition";
        const string SectionHeader = "_ST:";

        private DownStreamType type;
        private int parentSectionCount;
        private string parentFileCode;
        private string lastWLSTNName;

        public DownStream(int count)
            : base(count)
        {
        }

        /// <summary>
        /// Skips forward to the header line and then parses. If no header is found, nothing is read
        /// and index ends at lines.Length.
        /// </summary>
        public override void Parse(string[] lines, ref int index)
        {
            try
            {
                while (index < lines.Length)
                {
                    string line = lines[index];
                    if (line.IndexOf(START) > -1)
                    {
                        index++;
                        this.SubParse(lines, ref index);
                        break;
                    }
                    index++;
                }
            }
            catch (Exception ex)
            {
                throw new ParseException("하류 지천 데이터를 해석 하는중 문제가 발생했습니다.", ex);
            }
        }

        private void SubParse(string[] lines, ref int index)
        {
            // 기준선 건너뛰기
            string line = lines[index];
            index++;

            int valueCount = 0;
            // The leading values on the first line are reference values. They are counted but not
            // stored, so storage begins at index 0 once they are consumed.
            int unknownCount = this.GetPreCount(); //기준선 수
            valueCount -= unknownCount;

            while (true)
            {
                // The first pass splits the reference line read above. Later passes read the
                // following lines, and index advances past each one.
                string[] values = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string value in values)
                {
                    if (valueCount > -1)
                    {
                        this[valueCount] = double.Parse(value);
                    }
                    valueCount++;

                    // Parsing stops exactly at Count values. Any extra values on that line are
                    // ignored.
                    if (valueCount == this.Count)
                    {
                        return;
                    }
                }
                line = lines[index];
                index++;
            }
        }

        public override string ToString()
        {
            // Capacity estimate of 11 characters per value plus the header line.
            StringBuilder sb = new StringBuilder(this.Count * 11 + START.Length + 1);
            sb.AppendLine(START);
            this.OnToStringed(new ToStringArgs(sb));
            this.ToStringHelper(sb);
            return sb.ToString();
        }

        /// <summary>
        /// Label for display. Result-type conditions are named by station or by section number, and
        /// other types have none.
        /// </summary>
        public string GetExpressName()
        {
            switch (this.DownStreamType)
            {
                case DownStreamType.CosfimResult:
                    return this.Name;
                case DownStreamType.FldwavResult:
                    return this.SectionNumber.ToString();
                default:
                    return string.Empty;
            }
        }

        #region Properties

        public DownStreamType DownStreamType
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        public int ParentSectionCount
        {
            get { return this.parentSectionCount; }
            set { this.parentSectionCount = value; }
        }

        public string ParentFileCode
        {
            get { return this.parentFileCode; }
            set { this.parentFileCode = value; }
        }

        /// <summary>
        /// For FldwavResult, the section number is stored inside Name after "_ST:". Reading throws
        /// if the marker is absent or the rest is not an integer. Other types give -1.
        /// </summary>
        public int SectionNumber
        {
            get
            {
                if (this.type == DownStreamType.FldwavResult)
                {
                    int idx = this.Name.IndexOf(SectionHeader);
                    if (idx < 0)
                    {
                        throw new Exception("수리모형 단면 번호가 지정 되어 있지 않습니다.");
                    }
                    string number = this.Name.Substring(idx + SectionHeader.Length).Trim();
                    return int.Parse(number);
                }
                else
                {
                    return -1;
                }
            }
            set
            {
                if (this.type == DownStreamType.FldwavResult)
                {
                    int idx = this.Name.IndexOf(SectionHeader);
                    if (idx > -1)
                    {
                        this.Name = this.Name.Substring(0, idx);
                    }
                    // The whole Name is replaced, so the substring trim above has no effect on the
                    // result. For example, 12 gives "수리모형_ST:12".
                    this.Name = string.Format("{0}{1}{2}","수리모형", SectionHeader, value.ToString());
                }
            }
        }

        public double WaterLeveloffset { get; set; }

        public string LastWLSTNName
        {
            get
            {
                return this.lastWLSTNName;
            }
            set
            {
                this.lastWLSTNName = value;
            }
        }

        #endregion
    }
}
