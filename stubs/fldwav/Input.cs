// Stand-in for the FLDWAV engine (C:\COSFIM\BIN\FLDWAV.EXE): the reader of its input. It reads
// C:\COSFIM\WRKSPACE\FLDWAV.OPT (line 0: file code, line 1: the FWI name) and that FWI in the layout
// FLDWAV's River.ToString writes (FLDWAV River.cs, DefaultData, ConditionCollection, XT, KRCHT, the
// streams, ModelSectionSet, NCMSet).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace FLDWAV.Engine
{
    /// <summary>
    /// 입력 파일이 없거나 형식이 잘못되었을 때 발생합니다. 메시지는 표준 오류로 출력되고 종료 코드가 됩니다.
    /// </summary>
    internal class InputException : Exception
    {
        public InputException(int exitCode, string message) : base(message)
        {
            ExitCode = exitCode;
        }

        /// <summary>
        /// 프로그램 종료 코드 (2 : 파일 없음, 3 : 형식 오류)
        /// </summary>
        public int ExitCode { get; private set; }
    }

    /// <summary>
    /// 수중보 하나 (KRCHT 의 0 이 아닌 구간 코드와 그 자료 묶음)
    /// </summary>
    internal class Weir
    {
        public string Name;
        /// <summary>
        /// 구간 번호 (이 단면과 다음 단면 사이)
        /// </summary>
        public int Reach;
        public int Code;
        /// <summary>
        /// 마루 표고 (EL.m)
        /// </summary>
        public double Crest;
        /// <summary>
        /// 마루 길이 (m)
        /// </summary>
        public double Length;
        /// <summary>
        /// 월류 계수
        /// </summary>
        public double Coefficient;
    }

    /// <summary>
    /// 모형 단면 하나 (HS 표고별 BS 폭, BSS 저류 폭)
    /// </summary>
    internal class Section
    {
        public string Name;
        public double[] HS, BS, BSS;
    }

    /// <summary>
    /// FWI 한 개의 내용입니다.
    /// </summary>
    internal class Input
    {
        public const string WorkSpace = @"C:\COSFIM\WRKSPACE\";

        public string FileCode, FwiName, Name;
        public DateTime Start;
        public int TimeUnit, PreTime;
        public int NU, NBT, NCS, NGAGE, NQCM, NRCM, JNK;
        public double Dt;
        public double[] XT, DXM, FKEC;
        public List<Weir> Weirs = new List<Weir>();
        public List<double[]> Laterals = new List<double[]>();
        public double[] Up, Down;
        public List<int> GaugeSections = new List<int>();
        public List<string> GaugeNames = new List<string>();
        public Section[] Sections;
        public int[] NcmNumbers;
        public List<double[]> CM = new List<double[]>(), YQCM = new List<double[]>();

        private string[] lines;
        private string path;

        /// <summary>
        /// FLDWAV.OPT 와 그 둘째 줄이 가리키는 FWI 를 읽습니다.
        /// </summary>
        public static Input Read()
        {
            string opt = WorkSpace + "FLDWAV.OPT";
            string[] optLines = ReadLines(opt);
            if (optLines.Length < 2 || optLines[1].Trim().Length == 0)
                throw new InputException(3, opt + ": 둘째 줄에 입력 파일(FWI) 이름이 없습니다.");
            Input input = new Input();
            input.FwiName = optLines[1].Trim();
            input.FileCode = optLines[0].Trim().Length > 0 ? optLines[0].Trim() : Path.GetFileNameWithoutExtension(input.FwiName);
            input.path = WorkSpace + input.FwiName;
            input.lines = ReadLines(input.path);
            input.Parse();
            return input;
        }

        /// <summary>
        /// 파일의 모든 줄을 읽습니다 (BOM 과 줄 끝의 CR 은 뺍니다). 파일이 없으면 종료 코드 2의 예외를 냅니다.
        /// </summary>
        public static string[] ReadLines(string path)
        {
            if (!File.Exists(path))
                throw new InputException(2, path + ": 파일이 존재하지 않습니다.");
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            for (int i = 0; i < lines.Length; i++)
                lines[i] = lines[i].TrimStart('\uFEFF').TrimEnd('\r');
            return lines;
        }

        private InputException Error(string message)
        {
            return new InputException(3, path + ": " + message);
        }

        private static string[] Tokens(string line)
        {
            return line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        private int Find(string header, int from)
        {
            for (int i = from; i < lines.Length; i++)
                if (lines[i].Trim() == header) return i;
            throw Error("'" + header + "' 줄이 없습니다.");
        }

        private int Int(string text, string what)
        {
            int value;
            if (!int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                throw Error(what + " 가 정수가 아닙니다: " + text);
            return value;
        }

        /// <summary>
        /// index 줄부터 count 개의 수를 읽고, index 를 마지막으로 읽은 줄의 다음 줄로 옮깁니다.
        /// </summary>
        private double[] Numbers(ref int index, int count, string what)
        {
            double[] values = new double[count];
            int k = 0;
            while (k < count)
            {
                if (index >= lines.Length)
                    throw Error(what + " 의 값이 " + count + " 개보다 적습니다.");
                foreach (string token in Tokens(lines[index]))
                {
                    if (k == count)
                        throw Error(what + " 의 값이 " + count + " 개보다 많습니다.");
                    if (!double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out values[k]))
                        throw Error(what + " 에 수가 아닌 값이 있습니다: " + token);
                    k++;
                }
                index++;
            }
            return values;
        }

        private void Parse()
        {
            // 머리 (DefaultData): 이름, 설명, 현재, 시작, 시간 단위, 예비 1..3, EOM
            int eom = Find("EOM", 0);
            if (eom < 8) throw Error("EOM 앞의 머리 줄이 모자랍니다.");
            Name = lines[0].Trim();
            DateTime start;
            if (!DateTime.TryParseExact(lines[3].Trim(), "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out start))
                throw Error("시작 시각이 'yyyy-MM-dd HH:mm' 이 아닙니다: " + lines[3]);
            Start = start;
            TimeUnit = Int(lines[4], "시간 단위");
            PreTime = Int(lines[5], "예비 시간 1") + Int(lines[6], "예비 시간 2") + Int(lines[7], "예비 시간 3");

            // 조건 (DESC): 이름 줄과 값 줄의 쌍, XT 줄까지
            int index = Find("DESC", eom) + 1;
            int xt = Find("XT", index);
            Dictionary<string, string> conditions = new Dictionary<string, string>();
            for (; index + 1 < xt; index += 2)
            {
                string[] names = Tokens(lines[index]), values = Tokens(lines[index + 1]);
                if (names.Length != values.Length) throw Error("조건의 이름과 값의 수가 다릅니다: " + lines[index]);
                for (int i = 0; i < names.Length; i++) conditions[names[i]] = values[i];
            }
            Func<string, string> get = key =>
            {
                string value;
                if (!conditions.TryGetValue(key, out value)) throw Error("조건 " + key + " 가 없습니다.");
                return value;
            };
            NU = Int(get("NU"), "NU");
            NBT = Int(get("NBT"), "NBT");
            NCS = Int(get("NCS"), "NCS");
            NGAGE = Int(get("NGAGE"), "NGAGE");
            NQCM = Int(get("NQCM"), "NQCM");
            NRCM = Int(get("NRCM"), "NRCM");
            JNK = Int(get("JNK"), "JNK");
            if (!double.TryParse(get("DTHYD"), NumberStyles.Float, CultureInfo.InvariantCulture, out Dt) || Dt <= 0)
                throw Error("DTHYD 가 양수가 아닙니다.");
            if (NU < 1 || NBT < 2 || NCS < 2) throw Error("NU, NBT(2 이상), NCS(2 이상) 가 맞지 않습니다.");

            index = xt + 1;
            XT = Numbers(ref index, NBT, "XT");
            index = Find("DXM", index) + 1;
            DXM = Numbers(ref index, NBT - 1, "DXM");

            // 수중보: 구간 코드, 그리고 0 이 아닌 코드마다 이름 / 6 값 / 빈 줄 / 6 값 / 빈 줄 / 999 줄
            index = Find("KRCHT", index) + 1;
            double[] codes = Numbers(ref index, NBT - 1, "KRCHT");
            for (int reach = 0; reach < codes.Length; reach++)
            {
                if (codes[reach] == 0) continue;
                // 자료 묶음 없이 코드만 있는 보 (예전 입력의 닫힌 보) 는 건너뜁니다.
                if (index >= lines.Length || lines[index].Contains("Boundary Condition") || lines[index].StartsWith("NGS")) continue;
                Weir weir = new Weir { Name = lines[index].Trim(), Code = (int)codes[reach] };
                index++;
                double[] first = Numbers(ref index, 6, "수중보 " + weir.Name);
                index++;
                Numbers(ref index, 6, "수중보 " + weir.Name);
                index += 2;
                weir.Reach = (int)first[0];
                weir.Crest = first[1];
                weir.Length = first[2];
                weir.Coefficient = first[3];
                if (weir.Reach < 1 || weir.Reach > NBT - 1) throw Error("수중보 " + weir.Name + " 의 구간 번호가 범위 밖입니다.");
                Weirs.Add(weir);
            }

            // 흐름: 지류들, NGS, 상류단, 하류단 (각 NU 개의 값)
            int up = Find("Up Stream Boundary Condition", index);
            for (int i = index; i < up; i++)
            {
                if (lines[i].Trim() == "Lateral Stream Boundary Condition")
                {
                    int at = i + 1;
                    Laterals.Add(Numbers(ref at, NU, "지류 " + (Laterals.Count + 1)));
                    i = at - 1;
                }
                else if (lines[i].StartsWith("NGS"))
                {
                    string[] gauge = Tokens(lines[i + 1]);
                    if (gauge.Length < 1) throw Error("NGS 다음 줄에 단면 번호가 없습니다.");
                    int section = Int(gauge[0], "NGS 단면 번호");
                    if (section < 1 || section > NBT) throw Error("NGS 단면 번호가 범위 밖입니다: " + section);
                    GaugeSections.Add(section);
                    GaugeNames.Add(gauge.Length > 1 ? string.Join(" ", gauge, 1, gauge.Length - 1) : "");
                    i++;
                }
            }
            index = up + 1;
            Up = Numbers(ref index, NU, "상류단");
            index = Find("Down Stream Boundary Condition", index) + 1;
            Down = Numbers(ref index, NU, "하류단");

            // 단면: 이름 / " 0 elm flux 0" / HS / BS / BSS
            index = Find("CROSS SECTION", index) + 1;
            Sections = new Section[NBT];
            for (int i = 0; i < NBT; i++)
            {
                if (index + 2 >= lines.Length) throw Error("단면이 " + NBT + " 개보다 적습니다.");
                Section section = new Section { Name = lines[index].Trim() };
                index += 2;
                if (lines[index].Trim() != "HS") throw Error("단면 " + section.Name + " 에 HS 가 없습니다.");
                index++;
                section.HS = Numbers(ref index, NCS, "단면 " + section.Name + " HS");
                index++;
                section.BS = Numbers(ref index, NCS, "단면 " + section.Name + " BS");
                index++;
                section.BSS = Numbers(ref index, NCS, "단면 " + section.Name + " BSS");
                for (int k = 1; k < NCS; k++)
                    if (section.HS[k] < section.HS[k - 1]) throw Error("단면 " + section.Name + " 의 HS 가 오름차순이 아닙니다.");
                Sections[i] = section;
            }

            index = Find("FKEC", index) + 1;
            FKEC = Numbers(ref index, NBT - 1, "FKEC");

            // 조도: 구간 끝 단면 번호들, 그리고 구간마다 CM / YQCM
            index = Find("NCM", index) + 1;
            double[] numbers = Numbers(ref index, NRCM, "NCM 번호");
            NcmNumbers = Array.ConvertAll(numbers, n => (int)n);
            int ncm = Math.Max(1, Math.Abs(NQCM));
            for (int i = 0; i < NRCM; i++)
            {
                index = Find("CM", index) + 1;
                CM.Add(Numbers(ref index, ncm, "CM " + (i + 1)));
                index = Find("YQCM", index) + 1;
                YQCM.Add(Numbers(ref index, ncm, "YQCM " + (i + 1)));
            }
            Find("END OF DATA", index);
        }
    }
}
