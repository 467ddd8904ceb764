using System;
using System.Text;

namespace FLDWAV.Data
{
    /// <summary>
    /// 경계조건 시계열 (상류단, 지천, 하류단) 의 기반 클래스입니다. 입력 파일에는 시작 줄 다음에
    /// 예비 구간 (PreTime) 값과 Count 개의 값을 11 칸 폭, 한 줄에 10 개씩 씁니다.
    /// </summary>
    internal abstract class BaseStream : IStream
    {
        private double[] values;

        /// <summary>
        /// ToString 이 값들을 쓰기 직전에 발생합니다. 처리기가 예비 구간 값을 덧붙입니다.
        /// </summary>
        public event EventHandler<ToStringArgs> ToStringed;

        /// <summary>
        /// Parse 가 값을 읽기 전에 발생합니다. 처리기가 건너뛸 예비 구간 값의 수를 알려 줍니다.
        /// </summary>
        public event EventHandler<ParseArgs> ParseStart;

        /// <summary>
        /// 지정한 개수의 값을 갖는 시계열을 만듭니다.
        /// </summary>
        protected BaseStream(int count)
        {
            this.values = new double[Math.Max(count, 0)];
            this.Name = string.Empty;
        }

        /// <summary>이름을 가져오거나 설정합니다.</summary>
        public string Name { get; set; }

        /// <summary>번호 (지천은 유입 단면번호) 를 가져오거나 설정합니다.</summary>
        public int Number { get; set; }

        /// <summary>초기 수위를 가져오거나 설정합니다.</summary>
        public double WaterLevel { get; set; }

        /// <summary>초기 유량을 가져오거나 설정합니다.</summary>
        public double Flux { get; set; }

        /// <summary>값을 계산하는 식을 가져오거나 설정합니다.</summary>
        public IExpress Express { get; set; }

        /// <summary>
        /// 값의 개수를 가져오거나 설정합니다. 늘리면 새 값은 0 입니다.
        /// </summary>
        public int Count
        {
            get { return this.values.Length; }
            set { Array.Resize(ref this.values, Math.Max(value, 0)); }
        }

        /// <summary>
        /// 지정한 시간 단계의 값을 가져오거나 설정합니다.
        /// </summary>
        public double this[int index]
        {
            get { return this.values[index]; }
            set { this.values[index] = value; }
        }

        /// <summary>
        /// 식 (<see cref="Express"/>) 을 계산하여 값들을 새로 채웁니다. 식의 결과가 짧으면 뒤의 값은 그대로 둡니다.
        /// </summary>
        public void RefreshData()
        {
            if (this.Express == null)
                return;

            DRARODOR.COSFIM.DataRow row = this.Express.Calculation();
            if (row == null)
                return;

            for (int i = 0; i < this.values.Length && i < row.Count; i++)
                this.values[i] = row[i];
        }

        /// <summary>
        /// 입력 파일의 줄들을 index 부터 읽습니다. index 는 읽은 다음 줄로 옮겨집니다.
        /// </summary>
        public abstract void Parse(string[] lines, ref int index);

        /// <summary>
        /// <see cref="ToStringed"/> 이벤트를 발생시킵니다.
        /// </summary>
        protected virtual void OnToStringed(ToStringArgs e)
        {
            EventHandler<ToStringArgs> handler = this.ToStringed;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// <see cref="ParseStart"/> 이벤트를 발생시키고, 건너뛸 예비 구간 값의 수를 반환합니다.
        /// </summary>
        protected int GetPreCount()
        {
            ParseArgs args = new ParseArgs();
            EventHandler<ParseArgs> handler = this.ParseStart;
            if (handler != null)
                handler(this, args);
            return args.PreCount;
        }

        /// <summary>
        /// 값들을 "0.00" 형식, 11 칸 폭, 한 줄에 10 개씩 씁니다.
        /// </summary>
        protected void ToStringHelper(StringBuilder sb)
        {
            for (int i = 0; i < this.values.Length; i++)
            {
                sb.Append(this.values[i].ToString("0.00").PadLeft(River.PAD_VALUE));
                if (River.IsNewLineInsert(i))
                    sb.AppendLine();
            }
            if (River.IsLastNewLineInsert(this.values.Length))
                sb.AppendLine();
        }
    }

    /// <summary>
    /// 수식 (<see cref="FormularCollection"/>) 으로 값을 얻는 경계조건 (상류단, 지천) 입니다.
    /// </summary>
    internal abstract class PrimitiveStream : BaseStream, IPrimitiveStream
    {
        private readonly FormularCollection formularCollection = new FormularCollection();

        protected PrimitiveStream(int count)
            : base(count)
        {
        }

        /// <summary>
        /// 블록의 시작 줄을 가져옵니다.
        /// </summary>
        protected abstract string Header { get; }

        /// <summary>
        /// 값을 만드는 수식들을 가져옵니다.
        /// </summary>
        public FormularCollection FormularCollection
        {
            get { return this.formularCollection; }
        }

        /// <summary>
        /// index 부터 시작 줄을 찾아, 예비 구간 값을 건너뛰고 Count 개의 값을 읽습니다.
        /// </summary>
        public override void Parse(string[] lines, ref int index)
        {
            try
            {
                while (index < lines.Length && lines[index].Trim() != this.Header)
                    index++;
                if (index == lines.Length)
                    throw new ArgumentException(this.Header + " 줄이 없습니다.");
                index++;

                int valueCount = -this.GetPreCount();
                while (valueCount < this.Count)
                {
                    string[] items = lines[index].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    index++;
                    foreach (string item in items)
                    {
                        if (valueCount > -1)
                            this[valueCount] = double.Parse(item);
                        valueCount++;
                        if (valueCount == this.Count)
                            break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw new ParseException(this.Header + " 데이터를 해석 하는중 문제가 발생했습니다.", ex);
            }
        }

        /// <summary>
        /// 시작 줄, 예비 구간 값, 값들을 입력 파일 형식으로 반환합니다.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(this.Count * 11 + this.Header.Length + 2);
            sb.AppendLine(this.Header);
            this.OnToStringed(new ToStringArgs(sb));
            this.ToStringHelper(sb);
            return sb.ToString();
        }
    }

    /// <summary>
    /// 지천 경계조건입니다.
    /// </summary>
    internal class Stream : PrimitiveStream
    {
        /// <summary>
        /// 지천 블록의 시작 줄입니다.
        /// </summary>
        public const string START = "Lateral Stream Boundary Condition";

        public Stream(int count)
            : base(count)
        {
        }

        protected override string Header
        {
            get { return START; }
        }
    }

    /// <summary>
    /// 상류단 경계조건입니다. 최소 유량을 갖습니다.
    /// </summary>
    internal class UpStream : PrimitiveStream, IUpStream
    {
        /// <summary>
        /// 상류단 블록의 시작 줄입니다.
        /// </summary>
        public const string START = "Up Stream Boundary Condition";

        public UpStream(int count)
            : base(count)
        {
        }

        protected override string Header
        {
            get { return START; }
        }

        /// <summary>
        /// 최소 유량을 가져오거나 설정합니다.
        /// </summary>
        public double MinValue { get; set; }
    }
}
