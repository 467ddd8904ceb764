/*
 * Abstract base that reads a whole text file with a chosen encoding, either as lines or as one
 * string. Before reading, both read methods check that the file exists and throw IOException
 * naming the file if it does not. Only ReadLines stores its result in Lines, so Lines stays null
 * until ReadLines first succeeds. Setting FilePath also refreshes FileName.
 */
using System.Text;
using System.IO;

namespace DRARODOR
{
    /// <summary>
    /// 텍스트파일 읽기클래스
    /// </summary>
    public abstract class TextStreamReader : IStream
    {
        /// <summary>
        /// Holds the result of the last ReadLines call.
        /// </summary>
        private string[] lines;
        private Encoding encoding;
        private string fileName;
        private string filePath;
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="filePath">파일명</param>
        /// <param name="encoding">문자인코딩</param>
        public TextStreamReader(string filePath, Encoding encoding)
        {
            this.filePath = filePath;
            // Keeps only the last path segment; for example, "C:\data\a.txt" gives "a.txt".
            this.fileName = Path.GetFileName(filePath);
            this.encoding = encoding;
        }
        /// <summary>
        /// 파일을 한줄씩 읽음
        /// </summary>
        /// <returns>읽은 라인</returns>
        public string[] ReadLines()
        {
            // File.Exists is also false for a directory or a path that cannot be accessed.
            if (!File.Exists(this.filePath)) throw new System.IO.IOException(string.Format("파일이 존재하지 않습니다.!\r\n파일명: {0}", this.fileName));
            // Lines split on \r\n, \n or \r, and a trailing line break adds no empty final
            // element.
            return this.lines = System.IO.File.ReadAllLines(this.filePath, this.encoding);
        }
        /// <summary>
        /// 파일을 읽음
        /// </summary>
        /// <returns>읽은 라인</returns>
        public string Read()
        {
            if (!File.Exists(this.filePath)) throw new System.IO.IOException(string.Format("파일이 존재하지 않습니다.!\r\n파일명: {0}", this.fileName));
            // Returns the text with its line breaks and leaves Lines untouched.
            return System.IO.File.ReadAllText(this.filePath, this.encoding);
        }
        /// <summary>
        /// 읽은 라인
        /// </summary>
        public string[] Lines { get { return this.lines; } }

        /// <summary>
        /// 파일 인코딩
        /// </summary>
        public Encoding Encoding
        {
            get { return this.encoding; }
            // A new encoding applies only to later reads.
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
                filePath = value;
                // Changing the path does not clear Lines, so Lines may still hold the previous
                // file's content.
                this.fileName = Path.GetFileName(filePath);
            }
        }
        /// <summary>
        /// 파일명
        /// </summary>
        public string FileName { get { return this.fileName; } }
    }
}
