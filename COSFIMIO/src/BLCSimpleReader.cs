/*
 * Reads three counts from a BLC file: small basins, channels and rainfall stations. Each comes
 * from the first whitespace-separated token of the line that GetLine finds for NBS, NCH and NRL,
 * searched in that order.
 */
using System;
using DRARODOR.COSFIM;

namespace COSFIM.IO
{
    /// <summary>
    /// blc 파일에서 소유역, 하도, 강우관측소의 개수만 읽어주는 파서이다.
    /// </summary>
    public class BLCSimpleReader : BaseReader
    {
        /// <summary>
        /// These stay 0 until Parse assigns them.
        /// </summary>
        private int smallBasinCount;
        private int channelCount;
        private int rainfallStationCount;

        public BLCSimpleReader(string filePath)
            : base(filePath)
        {
        }

        protected override void Parse()
        {
            this.ValiDateLines();

            string line = this.GetLine("NBS");
            // For a line "  12   NBS" the first token 12 becomes the count; Int32.Parse throws
            // FormatException when that token is not an integer.
            this.smallBasinCount = Int32.Parse(line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)[0]);

            line = this.GetLine("NCH");
            this.channelCount = Int32.Parse(line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)[0]);

            line = this.GetLine("NRL");
            this.rainfallStationCount = Int32.Parse(line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)[0]);
        }

        /// <summary>
        /// 소유역 개수
        /// </summary>
        public int SmallBasinCount
        {
            get { return smallBasinCount; }
        }

        /// <summary>
        /// 하도 개수
        /// </summary>
        public int ChannelCount
        {
            get { return channelCount; }
        }

        /// <summary>
        /// 강우관측소 개수
        /// </summary>
        public int RainfallStationCount
        {
            get { return rainfallStationCount; }
        }
    }
}
