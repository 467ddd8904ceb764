using System;
using System.Text;

namespace FLDWAV.Data
{
    /// <summary>
    /// 단면 (또는 구간) 마다 하나의 값을 갖는 입력 블록 (XT, DXM, FKEC) 의 기반 클래스입니다.
    /// 블록은 START 줄과, 11 칸 폭으로 한 줄에 10 개씩 쓴 값들로 이루어집니다.
    /// </summary>
    public abstract class BaseXT
    {
        private double[] values;

        /// <summary>
        /// 지정한 개수의 값을 갖는 블록을 만듭니다.
        /// </summary>
        /// <param name="count">값의 개수</param>
        protected BaseXT(int count)
        {
            this.values = new double[Math.Max(count, 0)];
        }

        /// <summary>
        /// 블록의 시작 줄 문자열을 가져옵니다.
        /// </summary>
        protected abstract string START { get; }

        /// <summary>
        /// 값의 개수를 가져오거나 설정합니다. 늘리면 새 값은 0 이고, 줄이면 뒤의 값을 버립니다.
        /// </summary>
        public int Count
        {
            get { return this.values.Length; }
            set { Array.Resize(ref this.values, Math.Max(value, 0)); }
        }

        /// <summary>
        /// 지정한 위치의 값을 가져오거나 설정합니다.
        /// </summary>
        public double this[int index]
        {
            get { return this.values[index]; }
            set { this.values[index] = value; }
        }

        /// <summary>
        /// 입력 파일의 줄들에서 START 줄을 찾아 그 다음 줄부터 Count 개의 값을 읽습니다.
        /// </summary>
        public void Parse(string[] lines)
        {
            int index = Array.FindIndex(lines, line => line.Trim() == this.START);
            if (index < 0)
                throw new ParseException(this.START + " 자료가 존재하지 않습니다.", null);

            try
            {
                int k = 0;
                while (k < this.values.Length)
                {
                    index++;
                    string[] items = lines[index].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < items.Length && k < this.values.Length; i++)
                        this.values[k++] = double.Parse(items[i]);
                }
            }
            catch (System.Exception ex)
            {
                throw new ParseException(this.START + " 자료를 해석 하는중 문제가 발생했습니다.", ex);
            }
        }

        /// <summary>
        /// START 줄과 값들을 입력 파일 형식의 문자열로 반환합니다.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(this.START.Length + 2 + this.values.Length * 11 + this.values.Length / 10 * 2 + 2);
            sb.AppendLine(this.START);
            for (int i = 0; i < this.values.Length; i++)
            {
                sb.Append(this.values[i].ToString("0.000").PadLeft(River.PAD_VALUE));
                if (River.IsNewLineInsert(i))
                    sb.AppendLine();
            }
            if (River.IsLastNewLineInsert(this.values.Length))
                sb.AppendLine();
            return sb.ToString();
        }
    }

    /// <summary>
    /// 단면 사이 구간의 길이 (DXM) 블록입니다. 단면 수보다 하나 적은 값을 갖습니다.
    /// </summary>
    class DXM : BaseXT
    {
        public const string START_STRING = "DXM";

        public DXM(int count)
            : base(count)
        {
        }

        protected override string START
        {
            get { return START_STRING; }
        }
    }
}
