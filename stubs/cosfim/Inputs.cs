// Stand-in for the COSFIM engine (C:\COSFIM\BIN\cosfim.exe): the readers of its inputs. It reads
// the SPEC files in C:\COSFIM\GUI, NDAM.OPT, each {FC}MF.OPT and {FC}MF.DAT in C:\COSFIM\WRKSPACE,
// {FC}MF.DAM for the downstream power dams and C:\COSFIM\blc\{FC}MF.BLC, in the layouts the GUI
// writes them (COSFIMIO DataWriter/DamWriter, COSFIMData NDamData/OptionData/HOptionData).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace COSFIM.Engine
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
    /// 고정 경로와 텍스트 읽기 도우미입니다.
    /// </summary>
    internal static class Paths
    {
        public const string Gui = @"C:\COSFIM\GUI\";
        public const string Blc = @"C:\COSFIM\blc\";
        public static string WorkSpace = @"C:\COSFIM\WRKSPACE\";
        public const string Zero = @"C:\COSFIM\OUT_ZERO\";

        /// <summary>
        /// 파일의 모든 줄을 읽습니다. 파일이 없으면 종료 코드 2의 예외를 냅니다.
        /// </summary>
        public static string[] ReadLines(string path)
        {
            if (!File.Exists(path))
                throw new InputException(2, string.Format("입력 파일이 없습니다: {0}", path));
            return File.ReadAllLines(path, Encoding.Default);
        }

        /// <summary>
        /// 공백과 탭으로 나눈 토큰을 돌려줍니다.
        /// </summary>
        public static string[] Tokens(string line)
        {
            return line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public static double Number(string text, string file)
        {
            double value;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                throw new InputException(3, string.Format("{0}: 숫자가 아닌 값 '{1}'", file, text));
            return value;
        }

        /// <summary>
        /// SPEC 파일의 자료 줄: 빈 줄을 뺀 처음 네 줄은 머리글입니다 (COSFIMIO BaseSPECReader 와 같음).
        /// </summary>
        public static List<string[]> SpecRows(string fileName)
        {
            List<string[]> rows = new List<string[]>();
            int count = 0;
            foreach (string line in ReadLines(Gui + fileName))
            {
                if (line.Trim().Length == 0) continue;
                if (count++ < 4) continue;
                rows.Add(Tokens(line));
            }
            return rows;
        }
    }

    /// <summary>
    /// 계산 단위(댐 유역 또는 하류)의 SPEC 정보입니다.
    /// </summary>
    internal class Unit
    {
        public string Name;
        /// <summary>
        /// 두 글자 파일 코드 (GR, NR, SH ...)
        /// </summary>
        public string FileCode;
        /// <summary>
        /// NDAM.OPT 와 NDAM.ORD 에 쓰이는 번호 (DAM.SPEC NDAM, BASIN.SPEC WSC)
        /// </summary>
        public int Number;
        /// <summary>
        /// 댐이면 true, 하류이면 false
        /// </summary>
        public bool IsDam;
        /// <summary>
        /// 댐이 속한 수계 코드, 하류는 자기 수계 코드
        /// </summary>
        public int BasinCode;
        public int DbCode;
        public double PlanFlood, AlwaysMax, FloodLimit, LowWaterLevel, DamHeight, NoDamageFlow;
        /// <summary>
        /// 하류의 발전보 (RORDAM.SPEC)
        /// </summary>
        public List<RorDam> RorDams = new List<RorDam>();
    }

    internal class RorDam
    {
        public string Name;
        public int Code;
        public double Up, Remain, Down, Max;
    }

    /// <summary>
    /// BASIN.SPEC, DAM.SPEC, RORDAM.SPEC 에서 읽은 수계들입니다.
    /// </summary>
    internal class Spec
    {
        public List<Unit> Dams = new List<Unit>();
        public List<Unit> Basins = new List<Unit>();

        public static Spec Read()
        {
            Spec spec = new Spec();
            try
            {
                foreach (string[] w in Paths.SpecRows("BASIN.SPEC"))
                {
                    spec.Basins.Add(new Unit
                    {
                        Name = w[0], BasinCode = int.Parse(w[1]), DbCode = int.Parse(w[1]),
                        FileCode = w[7].Substring(0, 2), Number = int.Parse(w[9]), IsDam = false
                    });
                }
                foreach (string[] w in Paths.SpecRows("DAM.SPEC"))
                {
                    Unit dam = new Unit
                    {
                        BasinCode = int.Parse(w[0]), Name = w[1], DbCode = int.Parse(w[2]), Number = int.Parse(w[4]),
                        FileCode = w[5].Substring(0, 2), IsDam = true
                    };
                    dam.PlanFlood = Paths.Number(w[6], "DAM.SPEC");
                    dam.AlwaysMax = Paths.Number(w[7], "DAM.SPEC");
                    dam.FloodLimit = Paths.Number(w[8], "DAM.SPEC");
                    dam.LowWaterLevel = Paths.Number(w[9], "DAM.SPEC");
                    dam.DamHeight = Paths.Number(w[10], "DAM.SPEC");
                    dam.NoDamageFlow = Paths.Number(w[11], "DAM.SPEC");
                    spec.Dams.Add(dam);
                }
                foreach (string[] w in Paths.SpecRows("RORDAM.SPEC"))
                {
                    Unit basin = spec.Basins.Find(b => b.BasinCode == int.Parse(w[0]));
                    if (basin == null) continue;
                    basin.RorDams.Add(new RorDam
                    {
                        Name = w[1], Code = int.Parse(w[2]), Up = Paths.Number(w[3], "RORDAM.SPEC"),
                        Remain = Paths.Number(w[4], "RORDAM.SPEC"), Down = Paths.Number(w[5], "RORDAM.SPEC"),
                        Max = Paths.Number(w[6], "RORDAM.SPEC")
                    });
                }
            }
            catch (InputException) { throw; }
            catch (Exception ex)
            {
                throw new InputException(3, "SPEC 파일의 형식이 잘못되었습니다: " + ex.Message);
            }
            return spec;
        }

        /// <summary>
        /// 번호(NDAM 또는 WSC)로 댐이나 하류를 찾습니다. 하류를 먼저 봅니다 (COSFIMData River.GetData 와 같은 순서).
        /// </summary>
        public Unit Find(int number)
        {
            Unit basin = Basins.Find(b => b.Number == number);
            return basin ?? Dams.Find(d => d.Number == number);
        }

        public List<Unit> DamsOf(Unit basin)
        {
            return Dams.FindAll(d => d.BasinCode == basin.BasinCode);
        }

        public Unit BasinOf(Unit dam)
        {
            return Basins.Find(b => b.BasinCode == dam.BasinCode);
        }
    }

    /// <summary>
    /// NDAM.OPT : 첫 줄 번호, 둘째 줄 모의 방식 (COSFIMData NDamData.ToString).
    /// </summary>
    internal class NDamOption
    {
        public int Number;
        public string Mode;

        public static NDamOption Read()
        {
            string path = Paths.WorkSpace + "NDAM.OPT";
            List<string> lines = new List<string>();
            foreach (string line in Paths.ReadLines(path))
                if (line.Trim().Length > 0) lines.Add(line.Trim());
            int number;
            if (lines.Count < 2 || !int.TryParse(Paths.Tokens(lines[0])[0], out number))
                throw new InputException(3, path + ": 번호와 모의 방식이 없습니다.");
            return new NDamOption { Number = number, Mode = Paths.Tokens(lines[1])[0] };
        }
    }

    /// <summary>
    /// {FC}MF.OPT 에서 모형이 쓰는 값: 시작, 현재 시각, 전체 시간과 시간 간격, 댐이면 Case Study 방류.
    /// 시작과 현재는 "년 월 일 시 분" 다섯 수의 연이은 두 줄, 한 줄(RDS) 뒤에 "TotalHour TimeUnit" 입니다.
    /// 그 뒤 기저유량, 예측강우 줄 다음이 방류패턴 줄이고, 패턴 1(Case Study)이면 COSFIMData CaseStudy.ToString 의
    /// 블럭(개수, 방류구분, 발전, 수문 1~20, 지속시간)이 이어집니다.
    /// </summary>
    internal class RunOption
    {
        public DateTime Start;
        public DateTime Current;
        public int TotalHour;
        public int TimeUnit;
        /// <summary>
        /// Case Study 의 기간마다 {지속시간, 발전 방류, 수문 방류 합} (Case Study 가 아니면 null)
        /// </summary>
        public List<double[]> CaseStudy;

        public static RunOption Read(string fileCode, bool isDam)
        {
            string path = Paths.WorkSpace + fileCode + "MF.OPT";
            string[] lines = Paths.ReadLines(path);
            for (int i = 0; i + 3 < lines.Length; i++)
            {
                DateTime start, current;
                if (!DateLine(lines[i], out start) || !DateLine(lines[i + 1], out current)) continue;
                string[] w = Paths.Tokens(lines[i + 3]);
                int total, unit;
                if (w.Length < 2 || !int.TryParse(w[0], out total) || !int.TryParse(w[1], out unit) || total <= 0 || unit <= 0)
                    break;
                RunOption option = new RunOption { Start = start, Current = current, TotalHour = total, TimeUnit = unit };
                if (isDam && i + 30 < lines.Length && lines[i + 6].Trim().Split(' ')[0] == "1")
                {
                    option.CaseStudy = new List<double[]>();
                    string[] hours = Paths.Tokens(lines[i + 30]);
                    for (int k = 0; k < hours.Length; k++)
                    {
                        double gate = 0;
                        for (int g = i + 10; g < i + 30; g++) gate += Value(lines[g], k, path);
                        option.CaseStudy.Add(new[] { Paths.Number(hours[k], path), Value(lines[i + 9], k, path), gate });
                    }
                }
                return option;
            }
            throw new InputException(3, path + ": 시작/현재 시각과 계산 시간(TotalHour TimeUnit)을 찾지 못했습니다.");
        }

        private static double Value(string line, int k, string path)
        {
            string[] w = Paths.Tokens(line);
            return Paths.Number(k < w.Length ? w[k] : "", path);
        }

        /// <summary>
        /// 현재 시각에서 hours 시간 뒤가 든 Case Study 기간 (없으면 null). 기간은 앞 기간의 끝 뒤부터 제 끝까지입니다.
        /// </summary>
        public double[] Stated(double hours)
        {
            double end = 0;
            if (CaseStudy != null)
                foreach (double[] period in CaseStudy)
                    if (hours <= (end += period[0])) return period;
            return null;
        }

        private static bool DateLine(string line, out DateTime date)
        {
            date = DateTime.MinValue;
            string[] w = Paths.Tokens(line);
            int[] v = new int[5];
            if (w.Length != 5) return false;
            for (int i = 0; i < 5; i++)
                if (!int.TryParse(w[i], out v[i])) return false;
            if (v[0] < 1900 || v[0] > 2200) return false;
            try
            {
                date = new DateTime(v[0], v[1], v[2], 0, 0, 0).AddHours(v[3]).AddMinutes(v[4]);
                return true;
            }
            catch (ArgumentException) { return false; }
        }

        /// <summary>
        /// 계산 단계 수 (시작 시각 포함)
        /// </summary>
        public int Steps
        {
            get { return TotalHour * 60 / TimeUnit + 1; }
        }
    }

    /// <summary>
    /// 블럭 파일 {FC}MF.BLC : 소유역(면적, 유출 하도), 하도 수, 강우관측소와 수위관측소.
    /// </summary>
    internal class Block
    {
        public List<double> Areas = new List<double>();
        public List<int> SubChannels = new List<int>();
        public int ChannelCount;
        public List<string> RainStations = new List<string>();
        public List<string> WlStations = new List<string>();
        public List<int> WlChannels = new List<int>();

        public double TotalArea
        {
            get { double sum = 0; foreach (double a in Areas) sum += a; return sum; }
        }

        public static Block Read(string fileCode, bool isDam)
        {
            string path = Paths.Blc + fileCode + "MF.BLC";
            Block block = new Block();
            string section = null;
            int subCount = -1;
            try
            {
                foreach (string raw in Paths.ReadLines(path))
                {
                    string line = raw.Trim();
                    if (line.Length == 0) continue;
                    string[] w = Paths.Tokens(line);
                    if (line.StartsWith("C"))
                    {
                        section = line.Contains("RFSTN") ? "RF" : line.Contains("WLSTN") ? "WL" : null;
                        continue;
                    }
                    if (w.Length > 1 && w[1] == "NBS") { subCount = int.Parse(w[0]); continue; }
                    if (w.Length > 1 && w[1] == "NCH") { block.ChannelCount = int.Parse(w[0]); continue; }
                    if (w.Length > 1 && w[1] == "NRL") continue;
                    bool numeric = char.IsDigit(w[0][0]);
                    if (section == null && numeric && w.Length >= 3 && block.Areas.Count < subCount)
                    {
                        block.Areas.Add(Paths.Number(w[1], path));
                        block.SubChannels.Add(int.Parse(w[2]));
                    }
                    else if (section == "RF" && !numeric)
                        block.RainStations.Add(w[0]);
                    else if (section == "WL" && !numeric && w.Length > 2)
                    {
                        block.WlStations.Add(w[0]);
                        block.WlChannels.Add(int.Parse(w[1]));
                    }
                }
            }
            catch (InputException) { throw; }
            catch (Exception ex)
            {
                throw new InputException(3, path + ": 형식이 잘못되었습니다. " + ex.Message);
            }
            // 댐 유역 블럭의 마지막 수위관측소는 댐 자신이다 (COSFIMIO BLCReader).
            if (isDam && block.WlStations.Count > 0)
            {
                block.WlStations.RemoveAt(block.WlStations.Count - 1);
                block.WlChannels.RemoveAt(block.WlChannels.Count - 1);
            }
            if (block.Areas.Count == 0)
                throw new InputException(3, path + ": 소유역(NBS)과 면적이 없습니다.");
            return block;
        }
    }

    /// <summary>
    /// {FC}MF.DAT 의 관측 자료: "월 일 시 분" 뒤에 강우, 수위, (댐이면) 댐 11개 값.
    /// 999 와 -1000000 은 결측입니다.
    /// </summary>
    internal class Observed
    {
        public List<double[]> Rain = new List<double[]>();
        public List<double[]> WaterLevel = new List<double[]>();
        /// <summary>
        /// 댐 자료 (수위, 발전, 기타발전, 여수로, 기타방류1~3, 비상, 취수1~3), 없으면 null
        /// </summary>
        public List<double[]> Dam = new List<double[]>();

        public int Count
        {
            get { return Rain.Count; }
        }

        public static bool IsMissing(double value)
        {
            return value >= 999 || value <= -999;
        }

        public static Observed Read(string fileCode, Block block, bool isDam)
        {
            string path = Paths.WorkSpace + fileCode + "MF.DAT";
            string[] lines = Paths.ReadLines(path);
            Observed data = new Observed();
            int rain = block.RainStations.Count;
            for (int i = 1; i < lines.Length; i++)
            {
                string[] w = Paths.Tokens(lines[i]);
                if (w.Length == 0) continue;
                if (w.Length < 4 + rain)
                    throw new InputException(3, string.Format("{0}: {1}번째 줄의 값이 모자랍니다.", path, i + 1));
                double[] values = new double[w.Length - 4];
                for (int j = 0; j < values.Length; j++)
                    values[j] = Paths.Number(w[j + 4], path);
                int damCount = isDam && values.Length >= rain + 11 ? 11 : 0;
                data.Rain.Add(Slice(values, 0, rain));
                data.WaterLevel.Add(Slice(values, rain, values.Length - rain - damCount));
                data.Dam.Add(damCount > 0 ? Slice(values, values.Length - damCount, damCount) : null);
            }
            if (data.Count == 0)
                throw new InputException(3, path + ": 관측 자료가 없습니다.");
            return data;
        }

        /// <summary>
        /// {FC}MF.DAM : 발전보마다 수위, 발전, 수문 방류 세 값. 없으면 빈 목록입니다.
        /// </summary>
        public static List<double[]> ReadPowerDams(string fileCode)
        {
            List<double[]> rows = new List<double[]>();
            string path = Paths.WorkSpace + fileCode + "MF.DAM";
            if (!File.Exists(path)) return rows;
            foreach (string line in File.ReadAllLines(path, Encoding.Default))
            {
                string[] w = Paths.Tokens(line);
                if (w.Length <= 4) continue;
                double[] values = new double[w.Length - 4];
                for (int j = 0; j < values.Length; j++)
                    values[j] = Paths.Number(w[j + 4], path);
                rows.Add(values);
            }
            return rows;
        }

        private static double[] Slice(double[] values, int start, int count)
        {
            double[] result = new double[Math.Max(0, count)];
            Array.Copy(values, start, result, 0, result.Length);
            return result;
        }
    }
}
