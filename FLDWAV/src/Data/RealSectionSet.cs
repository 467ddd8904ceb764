using System;
using System.Collections.Generic;
using System.Text;

namespace FLDWAV.Data
{
    /// <summary>
    /// 실측 단면입니다. 자료와 FWV 쓰기는 Data 와 같이 쓰는 RealSection.Data.cs 에 있고,
    /// 여기에는 수리모형 화면이 쓰는 값 (최저 하상고, 좌우 제방고) 이 있습니다. HS 는 표고, BS 는 거리입니다.
    /// </summary>
    public partial class RealSection : IRealSection
    {
        private double maximumLeft;
        private double maximumRight;

        /// <summary>
        /// 단면 중 가장 낮은 표고를 가져옵니다. 빈 단면은 0 입니다.
        /// </summary>
        public double MinimumBottom
        {
            get
            {
                if (this.Count == 0)
                    return 0;

                double result = this.HS[0];
                foreach (double item in this.HS)
                {
                    if (result > item)
                        result = item;
                }
                return result;
            }
        }

        /// <summary>
        /// 좌측 제방고 (가장 낮은 점과 그 왼쪽의 최고 표고) 를 가져옵니다. <see cref="CalcValue"/> 로 계산합니다.
        /// </summary>
        public double MaximumLeft
        {
            get { return this.maximumLeft; }
        }

        /// <summary>
        /// 우측 제방고 (가장 낮은 점과 그 오른쪽의 최고 표고) 를 가져옵니다. <see cref="CalcValue"/> 로 계산합니다.
        /// </summary>
        public double MaximumRight
        {
            get { return this.maximumRight; }
        }

        /// <summary>
        /// 가장 낮은 점을 기준으로 좌우 제방고를 계산합니다.
        /// </summary>
        public void CalcValue()
        {
            this.maximumLeft = 0;
            this.maximumRight = 0;
            if (this.Count == 0)
                return;

            int bottom = 0;
            for (int i = 1; i < this.HS.Length; i++)
            {
                if (this.HS[i] < this.HS[bottom])
                    bottom = i;
            }

            this.maximumLeft = this.HS[bottom];
            for (int i = 0; i < bottom; i++)
                this.maximumLeft = Math.Max(this.maximumLeft, this.HS[i]);

            this.maximumRight = this.HS[bottom];
            for (int i = bottom + 1; i < this.HS.Length; i++)
                this.maximumRight = Math.Max(this.maximumRight, this.HS[i]);
        }
    }

    /// <summary>
    /// 실측 단면 (FWV) 의 집합입니다. 단면마다 "이름 계획수위" 줄, 표고 (HS) 줄, 거리 (BS) 줄이 옵니다.
    /// </summary>
    internal class RealSectionSet : ISectionSet<IRealSection>, DRARODOR.Data.IDataObject
    {
        private RealSection[] sections;
        private int arrayCount;

        /// <summary>
        /// 빈 단면 count 개로 초기화합니다.
        /// </summary>
        /// <param name="count">단면 수</param>
        /// <param name="arrayCount">새 단면의 배열 길이</param>
        public RealSectionSet(int count, int arrayCount)
        {
            this.arrayCount = arrayCount;
            this.sections = new RealSection[0];
            this.Count = count;
        }

        /// <summary>
        /// 단면 수를 가져오거나 설정합니다. 늘어난 단면은 빈 단면입니다.
        /// </summary>
        public int Count
        {
            get { return this.sections.Length; }
            set
            {
                int old = this.sections.Length;
                Array.Resize(ref this.sections, Math.Max(value, 0));
                for (int i = old; i < this.sections.Length; i++)
                    this.sections[i] = new RealSection(this.arrayCount, string.Empty, i + 1, 0);
            }
        }

        /// <summary>
        /// 새 단면의 배열 길이를 가져오거나 설정합니다.
        /// </summary>
        public int ArrayCount
        {
            get { return this.arrayCount; }
            set { this.arrayCount = value; }
        }

        /// <summary>
        /// 지정한 위치의 단면을 가져옵니다.
        /// </summary>
        public IRealSection this[int index]
        {
            get { return this.sections[index]; }
        }

        /// <summary>
        /// FWV 파일의 줄들을 읽습니다. 읽은 단면들이 앞에서부터 자리를 차지하며, 단면 수는 읽은 수와
        /// 이전 수 중 큰 값입니다 (모자란 자리는 빈 단면).
        /// </summary>
        public void Parse(string[] lines)
        {
            List<RealSection> list = new List<RealSection>();
            try
            {
                int i = 0;
                while (true)
                {
                    // 단면 사이의 빈 줄은 건너뜁니다. 값이 없는 단면은 표고와 거리 줄이 빈 줄입니다.
                    while (i < lines.Length && lines[i].Trim().Length == 0)
                        i++;
                    if (i >= lines.Length)
                        break;

                    string header = lines[i].TrimEnd();
                    double planWL = 0;
                    string name = header.Trim();
                    int split = header.LastIndexOfAny(new char[] { ' ', '\t' });
                    if (split >= 0 && double.TryParse(header.Substring(split + 1), out planWL))
                        name = header.Substring(0, split).Trim();
                    else
                        planWL = 0;

                    double[] hs = ParseValues(i + 1 < lines.Length ? lines[i + 1] : string.Empty);
                    double[] bs = ParseValues(i + 2 < lines.Length ? lines[i + 2] : string.Empty);
                    if (hs.Length != bs.Length)
                        throw new FormatException(name + " 단면의 표고와 거리 개수가 다릅니다.");

                    RealSection section = new RealSection(hs.Length, name, list.Count + 1, planWL);
                    section.HS = hs;
                    section.BS = bs;
                    list.Add(section);
                    i += 3;
                }
            }
            catch (System.Exception ex)
            {
                throw new ParseException("실측 단면 자료를 해석 하는중 문제가 발생했습니다.", ex);
            }

            int count = Math.Max(this.Count, list.Count);
            this.sections = list.ToArray();
            this.Count = count;
        }

        private static double[] ParseValues(string line)
        {
            string[] items = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            double[] values = new double[items.Length];
            for (int i = 0; i < items.Length; i++)
                values[i] = double.Parse(items[i]);
            return values;
        }

        /// <summary>
        /// FWV 형식의 문자열을 반환합니다.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (RealSection section in this.sections)
                sb.Append(section.ToString());
            return sb.ToString();
        }
    }
}
