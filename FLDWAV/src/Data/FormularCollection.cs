using System;
using System.Collections.Generic;
using System.Text;

namespace FLDWAV.Data
{
    /// <summary>
    /// 경계조건 값을 만드는 수식 항들의 목록입니다. FWT 파일에는 각 경계조건 줄 아래 한 줄로
    /// "+C1I -S2O" 처럼 씁니다: 부호 (+/-), 유역 (C 하도, S 소유역), 번호, 유량 (I 유입량, O 유출량).
    /// </summary>
    public class FormularCollection
    {
        private readonly List<Formular> list = new List<Formular>();

        /// <summary>항의 개수를 가져옵니다.</summary>
        public int Count
        {
            get { return this.list.Count; }
        }

        /// <summary>지정한 위치의 항을 가져옵니다.</summary>
        public Formular this[int index]
        {
            get { return this.list[index]; }
        }

        /// <summary>항을 덧붙입니다.</summary>
        public void Add(Formular formular)
        {
            this.list.Add(formular);
        }

        /// <summary>지정한 위치의 항을 지웁니다.</summary>
        public void RemoveAt(int index)
        {
            this.list.RemoveAt(index);
        }

        /// <summary>
        /// 한 줄의 수식을 해석하여 목록을 바꿉니다. 빈 줄은 빈 목록입니다.
        /// </summary>
        /// <exception cref="FormatException">항의 형식이 틀렸을 때</exception>
        public void Parse(string oneLine)
        {
            List<Formular> items = new List<Formular>();
            foreach (string item in oneLine.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (item.Length < 4)
                    throw new FormatException("수식 항의 형식이 올바르지 않습니다: " + item);

                FormularSign sign;
                switch (item[0])
                {
                    case '+': sign = FormularSign.Plus; break;
                    case '-': sign = FormularSign.Minus; break;
                    default: throw new FormatException("수식 항의 부호가 올바르지 않습니다: " + item);
                }

                BasinType basinType;
                switch (char.ToUpperInvariant(item[1]))
                {
                    case 'C': basinType = BasinType.Channel; break;
                    case 'S': basinType = BasinType.SmallBasin; break;
                    default: throw new FormatException("수식 항의 유역이 올바르지 않습니다: " + item);
                }

                FluxType fluxType;
                switch (char.ToUpperInvariant(item[item.Length - 1]))
                {
                    case 'I': fluxType = FluxType.In; break;
                    case 'O': fluxType = FluxType.Out; break;
                    default: throw new FormatException("수식 항의 유량 종류가 올바르지 않습니다: " + item);
                }

                int number = int.Parse(item.Substring(2, item.Length - 3));
                items.Add(new Formular(sign, basinType, number, fluxType));
            }

            this.list.Clear();
            this.list.AddRange(items);
        }

        /// <summary>
        /// 수식을 한 줄 문자열로 반환합니다.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (Formular item in this.list)
            {
                if (sb.Length > 0)
                    sb.Append(' ');
                sb.Append(item.Sign == FormularSign.Minus ? '-' : '+');
                sb.Append(item.BasinType == BasinType.SmallBasin ? 'S' : 'C');
                sb.Append(item.Number);
                sb.Append(item.FluxType == FluxType.Out ? 'O' : 'I');
            }
            return sb.ToString();
        }
    }
}
