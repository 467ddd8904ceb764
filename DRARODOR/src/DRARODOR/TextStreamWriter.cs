using System.Text;
using System.IO;

namespace DRARODOR
{
    /// <summary>
    /// 텍스트 파일 쓰기
    /// </summary>
    public abstract class TextStreamWriter:IStream
    {
        private Encoding encoding;
        private string fileName;
        private string filePath;
        /// <summary>
        /// Stored and exposed; both write methods append to an existing file when it is set and
        /// overwrite the whole file otherwise.
        /// </summary>
        private bool append;
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="filePath">파일명</param>
        /// <param name="encoding">문자인코딩</param>
        /// <param name="append">파일 추가모드 사용여부</param>
        public TextStreamWriter(string filePath, Encoding encoding, bool append)
        {
            this.filePath = filePath;
            // Cached once here and again in the FilePath setter, so FileName follows the last path
            // set.
            this.fileName = Path.GetFileName(filePath);
            this.encoding = encoding;
            this.append = append;
        }
        /// <summary>
        /// 파일을 한줄씩 씀
        /// </summary>
        /// <param name="lines">라인</param>
        public void WriteLines(string[] lines)
        {
            // Replaces any existing file unless append is set; each element becomes one line with a
            // line break after it, and an empty array leaves an empty file (or the file as it was
            // when appending).
            if (this.append)
                System.IO.File.AppendAllLines(this.filePath, lines, this.encoding);
            else
                System.IO.File.WriteAllLines(this.filePath, lines, this.encoding);
        }
        /// <summary>
        /// 파일 씀
        /// </summary>
        /// <param name="line">라인</param>
        public void Write(string line)
        {
            // Writes the string as is, adding no line break, and replaces any existing file unless
            // append is set.
            if (this.append)
                System.IO.File.AppendAllText(this.filePath, line, this.encoding);
            else
                System.IO.File.WriteAllText(this.filePath, line, this.encoding);
        }
        /// <summary>
        /// 파일 인코딩
        /// </summary>
        public Encoding Encoding
        {
            get { return this.encoding; }
            set { this.encoding = value; }
        }
        /// <summary>
        /// 파일경로
        /// </summary>
        public string FilePath
        {
            get { return this.filePath; }
            set
            {
                this.filePath = value;
                // Keeps FileName in step with the new path.
                this.fileName = Path.GetFileName(filePath);
            }
        }
        /// <summary>
        /// 파일명
        /// </summary>
        public string FileName { get { return this.fileName; } }
        /// <summary>
        /// 파일 추가모드 사용여부
        /// </summary>
        public bool Append { get { return this.append; } set { this.append = value; } }
    }
}
