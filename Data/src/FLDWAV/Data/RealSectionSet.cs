/*
 * Turns HEC-2 cross-section text into RealSection objects and prints them back in the FLDWAV
 * layout. Parse uses GetLine to find each header line containing "X1" and reads the point count
 * from it. ReadValues then gathers twice that many numbers from the following lines, and Parse
 * splits them into depth and width pairs. The parsed sections replace the constructor's array,
 * which ToString and the enumerator read.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.Windows.Forms;

namespace FLDWAV.Data
{
    /// <summary>
    /// 실제 측정 단면 집합입니다.
    /// </summary>
    class RealSectionSet : System.Collections.IEnumerable
    {
        RealSection[] sections;

        public RealSectionSet(int count, int arrayCount)
        {
            sections = new RealSection[count];

            for (int i = 0; i < sections.Length; i++)
                sections[i] = new RealSection(arrayCount);
        }
        internal void Parse(string[] lines)
        {
            // Scanning starts at 1, so the first line is never taken as a header.
            int index = 1;
            List<RealSection> sectionList = new List<RealSection>();
            RealSection section;
            List<double> valueList;
            try
            {
                while (index != lines.Length)
                {
                    GetLine(lines, ref index, "X1");

                    if (index == -1)
                        break;

                    string line = lines[index];
                    // The first eight characters hold the card id, and the name is its text after
                    // the first two characters, trimmed. The count is the first number after those
                    // eight characters.
                    string id = line.Substring(0, 8);
                    line = line.Substring(8);

                    string[] splits = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    section = new RealSection(1);
                    section.Name = id.Substring(2).Trim();
                    section.Count = Convert.ToInt32(splits[0]);
                    valueList = new List<double>();
                    ReadValues(lines, ref index, ref splits, section, valueList);

                    // Values alternate depth then width, so for a count of 3 the values h0 b0 h1
                    // b1 h2 b2 fill HS[0..2] and BS[0..2].
                    for (int i = 0; i < valueList.Count; i += 2)
                    {
                        section.HS[i / 2] = valueList[i];
                        section.BS[i / 2] = valueList[i + 1];
                    }

                    sectionList.Add(section);

                    index++;
                }
            }
            catch
            {
                // Errors are shown here instead of being thrown, and sections parsed before the
                // failure are still kept below.
                MessageBox.Show("파일을 분석하는 도중 문제가 발생하였습니다.\n개발자에게 문의 해주십시오", "알림", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            sections = sectionList.ToArray();
        }

        private void ReadValues(string[] lines, ref int index, ref string[] splits, RealSection section, List<double> valueList)
        {
            while (true)
            {
                // Moves past the header before reading and drops the first two characters of each
                // data line. Reading stops mid-line once 2 × Count numbers are collected, and the
                // rest of that line is ignored.
                index++;

                string line = lines[index].Remove(0, 2);
                splits = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < splits.Length; i++)
                {
                    valueList.Add(Double.Parse(splits[i]));

                    if (valueList.Count == section.Count * 2)
                        return;
                }
            }
        }

        private void GetLine(string[] lines, ref int index, string text)
        {
            while (true)
            {
                if (index == lines.Length)
                    break;
                if (lines[index].IndexOf(text) > -1)
                    return;

                index++;
            }

            index = -1;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            foreach (RealSection section in sections)
                sb.Append(section.ToString());

            return sb.ToString();
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return sections.GetEnumerator();
        }

    }
}
