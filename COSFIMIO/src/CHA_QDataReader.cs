/*
 * Reads cha_q.dat as repeated blocks, each found after a line containing "--" and a further
 * GetLine(3), and each adding three rows of values to one list of CHA_QData. The first row of a
 * block creates the entries and holds accumulated rainfall. The second and third rows fill Channel
 * and ChannelRate of the same entries by position. Blocks append one after another, so the list
 * holds every column of every block in file order.
 */
using System;
using System.Collections.Generic;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    /// <summary>
    /// cha_q.dat를 읽어서 아노닉 객체로 반환해주는 클래스
    /// </summary>
    public class CHA_QDataReader : BaseReader
    {
        private List<CHA_QData> list = new List<CHA_QData>();

        /// <summary>
        /// 생성자 
        /// </summary>
        public CHA_QDataReader(string filePath)
            : base(filePath)
        {

        }

        /// <summary>
        /// 구체적인 구현
        /// </summary>
        protected override void Parse()
        {
            //라인을 하나씩 파싱하여 저장함.
            this.Lines = this.Reader.ReadLines();

            Data currentData = new Data();
            // One empty Data object is added to DataSet; the values parsed here go only into list.
            this.DataSet.Add(currentData);

            while (this.EntryPoint != (Lines.Length))
            {
                this.GetLine("--");
                this.GetLine(3);

                // Reaching the end of Lines after the skips ends parsing before a partial block is
                // read.
                if (this.EntryPoint == this.Lines.Length)
                    return;

                this.CHA_QDataParse();

                if (this.EntryPoint == this.Lines.Length)
                    return;

            }

        }

        /// <summary>
        /// 채널 자료를 파싱하는 메서드
        /// </summary>
        private void CHA_QDataParse()
        {
            string line = null;
            string[] words = null;

            // initCount marks where this block's entries start, so the later rows in the block
            // update only the entries created by its first row.
            int initCount = list.Count;

            //누가 강우량을 읽는다.
            line = this.ValiDateLine(this.GetLine());
            words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

            // The first two tokens of this row are labels; each later token becomes one new entry,
            // and a token containing "*" leaves the value at 0.
            for (int i = 2; i < words.Length; i++)
            {
                CHA_QData newData = new CHA_QData(0, 0, 0);
                if (words[i].IndexOf("*") < 0)
                {
                    newData.TotalRainFall = Double.Parse(words[i]);
                }
                list.Add(newData);
            }

            //직속유출량을 읽는다.
            line = this.ValiDateLine(this.GetLine());
            words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 1; i < words.Length; i++)
            {
                // This row has one label token, so token i maps to entry initCount + i - 1: with
                // initCount 5, tokens 1 and 2 update entries 5 and 6. CHA_QData is a struct, so
                // the entry is copied out, changed and stored back.
                CHA_QData newData = list[(i + initCount) - 1];
                if (words[i].IndexOf("*") < 0)
                {
                    newData.Channel = Double.Parse(words[i]);
                }
                list[(i + initCount) - 1] = newData;
            }

            //하도유출량을 읽는다.
            line = this.ValiDateLine(this.GetLine());
            words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 2; i < words.Length; i++)
            {
                // Two label tokens again, so token i maps to entry initCount + i - 2, lining up
                // with the rainfall row.
                CHA_QData newData = list[(i + initCount) - 2];
                if (words[i].IndexOf("*") < 0)
                {
                    newData.ChannelRate = Double.Parse(words[i]);
                }
                list[(i + initCount) - 2] = newData;
            }

        }

        /// <summary>
        /// 채널 분석자료
        /// </summary>
        public List<CHA_QData> ChannelData
        {
            get
            {
                return list;
            }
        }
    }
}
