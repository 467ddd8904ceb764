/*
 * Holds a set of search settings and reads or writes them in a line-based text form. The text has
 * two lines of six numbers, a line of channel numbers led by their count, then localCount rows of
 * three values for waterGateWaterLevel and the same for initWaterGateFlux. localCount fixes how
 * many of those rows Parse reads and ToString writes, and ReLoad resizes both tables when it
 * changes. Parse fills the existing arrays in place, so they must already match the file, and
 * Clone gives a copy whose list and tables are independent.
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
    /// SceData : Search CEnter Data
    /// </summary>
    public class SceData : IDataObject, IParseable
    {
        #region Field
        int totalCountMax;
        int repetitionMax;
        double displacementMin;
        int mixCount;
        int randomInitValue;
        bool isMix;
        int mixLocalCount;
        int subMixLocalCount;
        int evolutionCount;
        int mixMin;
        bool isContainInitValue;
        bool isIndividualizationOut;
        /// <summary>
        /// Region count that the constructor and ReLoad use to size the two tables.
        /// </summary>
        int localCount;
        /// <summary>
        /// Jagged tables with one three-value row per region, filled by Parse and written by
        /// ToString.
        /// </summary>
        double[][] waterGateWaterLevel;
        double[][] initWaterGateFlux;
        /// <summary>
        /// Created here so Parse and ReLoad can clear it without a null check.
        /// </summary>
        List<int> channelNumber = new List<int>();
        #endregion

        #region 생성자

        public SceData(int localCount)
        {
            // Each table gets localCount rows of three zeros, and Parse reads that many rows of
            // each kind.
            this.localCount = localCount;

            waterGateWaterLevel = new double[localCount][];
            initWaterGateFlux = new double[localCount][];

            for (int i = 0; i < waterGateWaterLevel.Length; i++)
            {
                waterGateWaterLevel[i] = new double[3];
                initWaterGateFlux[i] = new double[3];
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// 복제본 생성
        /// </summary>
        /// <returns>복제본 return</returns>
        public SceData Clone()
        {
            // Copies every setting; the channel list and both tables are copied, not shared.
            SceData clone = (SceData)MemberwiseClone();
            clone.channelNumber = new List<int>(channelNumber);
            clone.waterGateWaterLevel = CopyTable(waterGateWaterLevel);
            clone.initWaterGateFlux = CopyTable(initWaterGateFlux);
            return clone;
        }

        /// <summary>
        /// Copies each row array; a null table or a null row stays null.
        /// </summary>
        private static double[][] CopyTable(double[][] source)
        {
            if (source == null)
                return null;

            double[][] copy = new double[source.Length][];
            for (int i = 0; i < source.Length; i++)
            {
                // Cloning a double array copies its values, so the rows are independent.
                copy[i] = source[i] == null ? null : (double[])source[i].Clone();
            }
            return copy;
        }

        #region IParseable 멤버

        public void Parse(string[] fileData)
        {
            int indexer = 0;            

            // Fields are assigned as they are read, so a failure partway leaves the earlier
            // settings changed.
            try
            {
                string[] data = null;
                data = ValidateHelper.Validate(fileData, ref indexer, 6);

                totalCountMax = int.Parse(data[0]);
                repetitionMax = int.Parse(data[1]);
                displacementMin = double.Parse(data[2]);
                mixCount = int.Parse(data[3]);
                randomInitValue = int.Parse(data[4]);
                // isMix is true for any token that parses to the integer 1, while the two flags
                // below compare the raw text with "1", so "01" is true here but false there.
                isMix = int.Parse(data[5]) == 1;

                data = ValidateHelper.Validate(fileData, ref indexer, 6);

                mixLocalCount = int.Parse(data[0]);
                subMixLocalCount = int.Parse(data[1]);
                evolutionCount = int.Parse(data[2]);
                mixMin = int.Parse(data[3]);
                isContainInitValue = data[4] == "1";
                isIndividualizationOut = data[5] == "1";

                data = ValidateHelper.Validate(fileData, ref indexer, 0);
                channelNumber.Clear();
                // The count token is re-parsed on every loop test; the channel numbers follow it,
                // and too few of them fail with an index error.
                for (int i = 0; i < int.Parse(data[0]); i++)
                {
                    channelNumber.Add(int.Parse(data[i + 1]));
                }

                // One line per level row in table order, using only its first three tokens; the
                // flux rows follow in the same way.
                for (int i = 0; i < waterGateWaterLevel.Length; i++)
                {
                    data = ValidateHelper.Validate(fileData, ref indexer, 3);

                    for (int j = 0; j < waterGateWaterLevel[i].Length; j++)
                    {
                        // A row with fewer than three tokens fails with an index error, which the
                        // catch below reports.
                        waterGateWaterLevel[i][j] = double.Parse(data[j]);
                    }
                }

                for (int i = 0; i < initWaterGateFlux.Length; i++)
                {
                    data = ValidateHelper.Validate(fileData, ref indexer, 3);

                    for (int j = 0; j < initWaterGateFlux[i].Length; j++)
                    {
                        initWaterGateFlux[i][j] = double.Parse(data[j]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as an IOException carrying the indexer position reached.
                throw new COSFIM.IO.IOException(ex.Message, ex, indexer);
            }
        }

        /// <summary>
        /// Sets the region count, empties the channel list and resizes both tables, keeping rows up
        /// to the new count; for example, 2 regions reloaded to 4 keep rows 0 and 1 and gain rows 2
        /// and 3 of three zeros.
        /// </summary>
        internal void ReLoad(int localCount)
        {
            this.localCount = localCount;

            channelNumber.Clear();

            Array.Resize(ref waterGateWaterLevel, localCount);
            Array.Resize(ref initWaterGateFlux, localCount);

            for (int i = 0; i < waterGateWaterLevel.Length; i++)
            {
                // Both tables were resized together, so a null level row marks a newly added row
                // in both.
                if (waterGateWaterLevel[i] == null)
                {
                    waterGateWaterLevel[i] = new double[3];
                    initWaterGateFlux[i] = new double[3];
                }
            }
        }

        /// <summary>
        /// 텍스트 값 생성
        /// </summary>
        /// <returns>텍스트 값 return</returns>
        public override string ToString()
        {
            // Mirrors the Parse layout and writes booleans as 1 or 0, so the text reads back; each
            // channel and table value is followed by a space.
            StringBuilder builder = new StringBuilder(2048);

            builder.Append(totalCountMax);
            builder.Append(" ");
            builder.Append(repetitionMax);
            builder.Append(" ");
            // The value is written and parsed with the current culture, so the text reads back
            // under the same culture setting.
            builder.Append(displacementMin);
            builder.Append(" ");
            builder.Append(mixCount);
            builder.Append(" ");
            builder.Append(randomInitValue);
            builder.Append(" ");
            // The first line ends with a literal CRLF, the others with AppendLine.
            builder.AppendFormat("{0}\r\n", isMix ? 1 : 0);
            builder.Append(mixLocalCount);
            builder.Append(" ");
            builder.Append(subMixLocalCount);
            builder.Append(" ");
            builder.Append(evolutionCount);
            builder.Append(" ");
            builder.Append(mixMin);
            builder.Append(" ");
            builder.Append(isContainInitValue ? 1 : 0);
            builder.Append(" ");
            builder.Append(isIndividualizationOut ? 1 : 0);
            builder.AppendLine();
            builder.Append(channelNumber.Count);
            builder.Append(" ");
            for (int i = 0; i < channelNumber.Count; i++)
            {
                builder.Append(channelNumber[i]);
                builder.Append(" ");
            }
            builder.AppendLine();

            // Rows follow the tables' actual lengths, which can differ from LocalCount after
            // LocalCount or a table is assigned directly.
            for (int i = 0; i < waterGateWaterLevel.Length; i++)
            {
                for (int j = 0; j < waterGateWaterLevel[i].Length; j++)
                {
                    builder.Append(waterGateWaterLevel[i][j]);
                    builder.Append(" ");
                }
                builder.AppendLine();
            }

            for (int i = 0; i < initWaterGateFlux.Length; i++)
            {
                for (int j = 0; j < initWaterGateFlux[i].Length; j++)
                {
                    builder.Append(initWaterGateFlux[i][j]);
                    builder.Append(" ");
                }
                builder.AppendLine();
            }

            return builder.ToString();
        }
        #endregion

        #region 속성

        /// <summary>
        /// 연산 개체수
        /// </summary>
        public int TotalCountMax
        {
            get { return totalCountMax; }
            set { totalCountMax = value; }
        }

        /// <summary>
        /// 반복 회수
        /// </summary>
        public int RepetitionMax
        {
            get { return repetitionMax; }
            set { repetitionMax = value; }
        }

        /// <summary>
        /// 최소자리 이동 거리
        /// </summary>
        public double DisplacementMin
        {
            get { return displacementMin; }
            set { displacementMin = value; }
        }

        /// <summary>
        /// 혼합 개체수
        /// </summary>
        public int MixCount
        {
            get { return mixCount; }
            set { mixCount = value; }
        }

        /// <summary>
        /// 랜덤 초기치
        /// </summary>
        public int RandomInitValue
        {
            get { return randomInitValue; }
            set { randomInitValue = value; }
        }

        /// <summary>
        /// 혼합 진화 수행 여부
        /// </summary>
        public bool IsMix
        {
            get { return isMix; }
            set { isMix = value; }
        }

        /// <summary>
        /// 혼합 국소탐색 개체수
        /// </summary>
        public int MixLocalCount
        {
            get { return mixLocalCount; }
            set { mixLocalCount = value; }
        }

        /// <summary>
        /// 부분혼합 국소탐색 개체수
        /// </summary>
        public int SubMixLocalCount
        {
            get { return subMixLocalCount; }
            set { subMixLocalCount = value; }
        }

        /// <summary>
        /// 진화 수행 개체수
        /// </summary>
        public int EvolutionCount
        {
            get { return evolutionCount; }
            set { evolutionCount = value; }
        }

        /// <summary>
        /// 최소혼합 개체수
        /// </summary>
        public int MixMin
        {
            get { return mixMin; }
            set { mixMin = value; }
        }

        /// <summary>
        /// 초기값 포함
        /// </summary>
        public bool IsContainInitValue
        {
            get { return isContainInitValue; }
            set { isContainInitValue = value; }
        }

        /// <summary>
        /// 개체별 출력
        /// </summary>
        public bool IsIndividualizationOut
        {
            get { return isIndividualizationOut; }
            set { isIndividualizationOut = value; }
        }

        /// <summary>
        /// 수문보 지역 수
        /// </summary>
        public int LocalCount
        {
            // Does not resize the tables; ReLoad does.
            get { return localCount; }
            set { localCount = value; }
        }

        /// <summary>
        /// 채널 번호
        /// </summary>
        public List<int> ChannelNumber
        {
            // Returns the live list, which Parse and ReLoad clear in place.
            get { return channelNumber; }
        }

        /// <summary>
        /// 수문보 수위
        /// </summary>
        public double[][] WaterGateWaterLevel
        {
            // Replacing a table changes how many rows Parse reads and ToString writes.
            get { return waterGateWaterLevel; }
            set { waterGateWaterLevel = value; }
        }

        /// <summary>
        /// 수문보 방류량
        /// </summary>
        public double[][] InitWaterGateFlux
        {
            get { return initWaterGateFlux; }
            set { initWaterGateFlux = value; }
        }
        #endregion
        #endregion
    }
}
