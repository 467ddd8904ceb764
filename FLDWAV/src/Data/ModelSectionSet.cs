using System;
using System.Text;

namespace FLDWAV.Data
{
    /// <summary>
    /// 모형 단면 (HS, BS, BSS) 들의 집합입니다. 입력 파일에서 하류단 경계조건 다음에 START 줄과 단면들이 옵니다.
    /// </summary>
    internal class ModelSectionSet : ISectionSet<IModelSection>, DRARODOR.Data.IDataObject
    {
        /// <summary>
        /// 단면 블록의 시작 줄입니다.
        /// </summary>
        public const string START = "CROSS SECTION";

        private ModelSection[] sections;
        private int arrayCount;
        private readonly double flux;

        /// <summary>
        /// 단면 집합을 만듭니다.
        /// </summary>
        /// <param name="count">단면 수 (NBT)</param>
        /// <param name="arrayCount">단면 하나의 배열 길이 (NCS)</param>
        /// <param name="flux">새 단면의 초기 유량</param>
        public ModelSectionSet(int count, int arrayCount, double flux)
        {
            this.arrayCount = arrayCount;
            this.flux = flux;
            this.sections = new ModelSection[0];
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
                    this.sections[i] = new ModelSection(this.arrayCount, string.Empty, 0, this.flux);
            }
        }

        /// <summary>
        /// 단면 하나의 배열 길이 (NCS) 를 가져오거나 설정합니다. 모든 단면의 길이를 함께 바꿉니다.
        /// </summary>
        public int ArrayCount
        {
            get { return this.arrayCount; }
            set
            {
                this.arrayCount = value;
                foreach (ModelSection section in this.sections)
                    section.Count = value;
            }
        }

        /// <summary>
        /// 지정한 위치의 단면을 가져옵니다.
        /// </summary>
        public IModelSection this[int index]
        {
            get { return this.sections[index]; }
        }

        /// <summary>
        /// 입력 파일의 줄들에서 START 줄을 찾아 그 다음 줄부터 Count 개의 단면을 읽습니다.
        /// </summary>
        public void Parse(string[] lines)
        {
            int index = Array.FindIndex(lines, line => line.Trim() == START);
            if (index < 0)
                throw new ParseException("모형 단면 자료가 존재하지 않습니다.", null);

            index++;
            try
            {
                foreach (ModelSection section in this.sections)
                    section.Parse(lines, ref index);
            }
            catch (System.Exception ex)
            {
                throw new ParseException("모형 단면 자료를 해석 하는중 문제가 발생했습니다.", ex);
            }
        }

        /// <summary>
        /// START 줄과 단면들을 입력 파일 형식의 문자열로 반환합니다.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(START);
            foreach (ModelSection section in this.sections)
                sb.Append(section.ToString());
            return sb.ToString();
        }
    }
}
