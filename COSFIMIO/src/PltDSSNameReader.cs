/*
 * Takes one name from plt.dat: the fourth-last whitespace token on the first line that contains
 * "의사결정 지점".
 */
using System;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    /// <summary>
    /// plt.dat를 읽어서 DSS 네임을 반환하는 객체이다.
    /// </summary>
    public class PltDSSNameReader : BaseReader
    {
        public PltDSSNameReader(string filePath)
            : base(filePath)
        {
        }

        protected override void Parse()
        {
            this.Lines = this.Reader.ReadLines();

            this.DSSNameParse();
        }

        private void DSSNameParse()
        {
            // Rewinds to the first line so the search covers the whole file.
            this.EntryPoint = 0;

            //DSS 이름을 읽는다.
            string line = this.GetLine("의사결정 지점");

            // Without such a line, DSSName stays null.
            if (String.IsNullOrEmpty(line) == true)
                return;

            string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            // With the tokens p q r s t, Length 5 gives index 1, so q is taken.
            this.dssName = words[words.Length - 4];
        }

        private string dssName;
        public string DSSName
        {
            get
            {
                return dssName;
            }
        }
    }
}
