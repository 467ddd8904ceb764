using System;
using System.Collections.Generic;
using System.Text;

using DRARODOR.Data;

namespace COSFIMSimulator.Data
{
    /// <summary>
    /// 메시지 타입
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// 정보
        /// 메시지 표시 X
        /// 타이틀바 깜빡임 X
        /// </summary>
        정보 = 0,

        /// <summary>
        /// 경보
        /// 메시지 표시 O
        /// 타이틀바 깜빡임 X
        /// </summary>
        경보 = 1,

        /// <summary>
        /// 상황
        /// 메시지 표시 O
        /// 타이틀바 깜빡임 O
        /// </summary>
        상황 = 2,

        /// <summary>
        /// 해킹
        /// </summary>
        해킹 = 99,
    }

    /// <summary>
    /// 메시지 클래스
    /// </summary>
    public class Message
    {
        /// <summary>
        /// Written in place of an empty title or description so each field keeps a token; Parse
        /// drops empty tokens with RemoveEmptyEntries, which would shift the fields after it.
        /// </summary>
        private const string Empty = "Empty";
        
        /// <summary>
        /// 전체 댐 코드
        /// </summary>
        public const string ALLDAM = "0000000";

        private const char Seperator = ';';

        private MessageType type;
        private SimpleDateTime time = new SimpleDateTime(DateTime.Now);
        private string title = "Empty";
        private string desc = "Empty";
        private List<string> damCodeList = new List<string>();
        private string fileSeqNo;

        /// <summary>
        /// 메시지 타입
        /// </summary>
        public MessageType Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// 등록 시각
        /// </summary>
        public SimpleDateTime Time
        {
            get { return time; }
            set { time = value; }
        }

        /// <summary>
        /// 제목
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        /// <summary>
        /// 기타 참고 사항
        /// </summary>
        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }

        /// <summary>
        /// 접근 가능한 댐 코드 목록(0000000 = 전체)
        /// </summary>
        public List<string> DamCodeList
        {
            get { return damCodeList; }
        }

        public string FileSeqNo
        {
            get { return fileSeqNo; }
            set { fileSeqNo = value; }
        }

        /// <summary>
        /// 해당 댐 코드 포함 여부를 반환
        /// </summary>
        /// <param name="code">댐코드</param>
        /// <returns>포함 여부</returns>
        public bool ContainsDamCode(string code)
        {
            foreach (string item in damCodeList)
            {
                // A list holding ALLDAM matches any code.
                if (item == ALLDAM)
                {
                    return true;
                }

                if (item == code)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 문자열로 변환
        /// </summary>
        /// <returns>문자열</returns>
        public override string ToString()
        {
            // Format: type;time;title;desc;code1,code2,[;fileSeqNo]. The type is written as its
            // number, e.g. "2;…" for 상황.
            StringBuilder builder = new StringBuilder(1024);

            builder.Append((int)type);
            builder.Append(Seperator);
            builder.Append(time.ToString());
            builder.Append(Seperator);
            // '%' and the separator ';' in the title and description are written as %25 and %3B,
            // so each stays one field.
            builder.Append(string.IsNullOrEmpty(title) ? Empty : title.Replace("%", "%25").Replace(";", "%3B"));
            builder.Append(Seperator);
            // Line breaks are shortened to a bare \n so the field stays on one line when read back
            // as a single-line record.
            string tempDesc = desc.Replace(Environment.NewLine, "\n").Replace("%", "%25").Replace(";", "%3B");
            builder.Append(string.IsNullOrEmpty(tempDesc) ? Empty : tempDesc);
            builder.Append(Seperator);

            foreach (string item in damCodeList)
            {
                builder.Append(item);
                builder.Append(",");
            }
            if (damCodeList.Count == 0)
            {
                builder.Append(",");
            }
            // The sixth field appears only when a file sequence number is set, and Parse reads it
            // only when more than five tokens exist.
            if (fileSeqNo != null)
            {
                builder.Append(Seperator);
                builder.Append(fileSeqNo);
            }
            return builder.ToString();
        }

        /// <summary>
        /// 한줄 문자열을 파싱
        /// </summary>
        /// <param name="line">한줄 문자열</param>
        public void Parse(string line)
        {
            // A ';' inside a title or description comes as %3B (and '%' as %25), as ToString writes it.
            string[] tokens = line.Split(new char[] { Seperator }, StringSplitOptions.RemoveEmptyEntries);

            // Enum.Parse accepts the numeric form that ToString writes as well as the member name.
            Type = (MessageType)Enum.Parse(typeof(MessageType), tokens[0].Trim());
            Time = SimpleDateTime.Parse(tokens[1].Trim());
            Title = tokens[2].Trim().Replace("%3B", ";").Replace("%25", "%");
            Desc = tokens[3].Trim().Replace("%3B", ";").Replace("%25", "%");
            string[] damCodeTokens = tokens[4].Trim().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string item in damCodeTokens)
            {
                // Codes are appended to the existing list, so parsing twice into one instance
                // gives duplicates.
                DamCodeList.Add(item);
            }
            if (tokens.Length > 5)
            {
                FileSeqNo = tokens[5].Trim();
            }
        }
    }
}
