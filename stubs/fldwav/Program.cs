// Stand-in for the FLDWAV engine, C:\COSFIM\BIN\FLDWAV.EXE: the one-dimensional unsteady-flow model
// that FLDWAV.Process starts with no arguments after writing WRKSPACE\{FC}.FWI and
// WRKSPACE\FLDWAV.OPT. It is a separate host program that is not in the project; this plain
// stand-in lets the project's code run. It reads FLDWAV.OPT and the FWI it names (Input.cs),
// computes by the plain rule in Model.cs, and writes C:\COSFIM\WRKSPACE\{FC}.OWL, .OQT, .OVT (read by
// FLDWAV.IO.OutReader: a dash line, then one row per time step, the time in hours followed by one
// value per section), {FC}.REP (read by RepReader: per section the location, bottom, and the time
// and value of the highest level, of the largest flow and the largest velocity), and {FC}.FWO and
// {FC}.OCP (opened in Notepad only). It exits 0, or with 2 (missing input), 3 (malformed input) or
// 1 (other failure) after a message on stderr.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace FLDWAV.Engine
{
    /// <summary>
    /// 모형 대체본의 진입점입니다.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            try
            {
                Input input = Input.Read();
                Result result = Model.Run(input);
                string head = Input.WorkSpace + input.FileCode;
                Write(head + ".OWL", Table(input, result.WaterLevel, "수위 (EL.m)", "F3"));
                Write(head + ".OQT", Table(input, result.Flow, "유량 (CMS)", "F2"));
                Write(head + ".OVT", Table(input, result.Velocity, "유속 (m/s)", "F3"));
                Write(head + ".REP", Report(input, result));
                Write(head + ".FWO", Summary(input, result));
                Write(head + ".OCP", ControlPoints(input, result));
                double max = double.MinValue;
                foreach (double[] row in result.Flow) foreach (double q in row) max = Math.Max(max, q);
                Console.WriteLine("FLDWAV: {0} ({1}) 단면 {2}, {3}단계 (예비 {4}), 최대 유량 {5:F1} CMS",
                    input.Name, input.FileCode, input.NBT, input.NU, input.PreTime, max);
                return 0;
            }
            catch (InputException ex)
            {
                Console.Error.WriteLine("FLDWAV: " + ex.Message);
                return ex.ExitCode;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("FLDWAV: 모형 수행 중 오류가 발생했습니다. " + ex);
                return 1;
            }
        }

        private static void Write(string path, string text)
        {
            File.WriteAllText(path, text, new UTF8Encoding(true));
        }

        private static string F(double value, string format, int width)
        {
            return value.ToString(format, CultureInfo.InvariantCulture).PadLeft(width);
        }

        private static string Dash(int width)
        {
            return " " + new string('-', width) + Environment.NewLine;
        }

        private static string Title(Input input, string what)
        {
            return string.Format(CultureInfo.InvariantCulture,
                " FLDWAV {0} : {1} ({2}){3} START {4:yyyy-MM-dd HH:mm}  DT {5} HR  STEPS {6}  WARM-UP {7}{3}",
                what, input.Name, input.FileCode, Environment.NewLine, input.Start, input.Dt, input.NU, input.PreTime);
        }

        /// <summary>
        /// 단계마다 한 줄: 모형 시각(시간, 예비 구간 포함) 과 단면별 값
        /// </summary>
        private static string Table(Input input, double[][] values, string what, string format)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Title(input, what));
            sb.Append("    TIME");
            for (int i = 1; i <= input.NBT; i++) sb.Append(("SEC" + i).PadLeft(11));
            sb.AppendLine();
            sb.Append(Dash(8 + 11 * input.NBT));
            for (int t = 0; t < values.Length; t++)
            {
                sb.Append(F(t * input.Dt, "F2", 8));
                foreach (double value in values[t]) sb.Append(F(value, format, 11));
                sb.AppendLine();
            }
            return sb.ToString();
        }

        /// <summary>
        /// 단면별 최고 수위, 최대 유량, 최대 유속과 그 시각 (모형 시각, 시간)
        /// </summary>
        private static string Report(Input input, Result result)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Title(input, "요약"));
            sb.AppendLine(" RVR SEC LOCATION(km)  BOTTOM  TIME_MAX_WSEL  MAXWSEL  TIME_MAX_FLOW  MAXFLOW  MAXVEL");
            sb.Append(Dash(86));
            for (int i = 0; i < input.NBT; i++)
            {
                int th = 0, tq = 0;
                double maxV = 0;
                for (int t = 0; t < input.NU; t++)
                {
                    if (result.WaterLevel[t][i] > result.WaterLevel[th][i]) th = t;
                    if (result.Flow[t][i] > result.Flow[tq][i]) tq = t;
                    maxV = Math.Max(maxV, result.Velocity[t][i]);
                }
                sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0,4}{1,4}{2}{3}{4}{5}{6}{7}{8}",
                    1, i + 1, F(input.XT[i], "F3", 14), F(Model.Bottom(input.Sections[i]), "F2", 8),
                    F(th * input.Dt, "F1", 15), F(result.WaterLevel[th][i], "F2", 9),
                    F(tq * input.Dt, "F1", 15), F(result.Flow[tq][i], "F1", 9), F(maxV, "F2", 8)));
            }
            sb.Append(Dash(86));
            return sb.ToString();
        }

        /// <summary>
        /// 입력의 요약과 단면별 최댓값
        /// </summary>
        private static string Summary(Input input, Result result)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Title(input, "수행 결과"));
            sb.AppendLine(string.Format(" 입력 파일 {0}, 단면 {1} (NCS {2}), 지류 {3}, 수중보 {4}, 조도 구간 {5}, 주요지점 {6}",
                input.FwiName, input.NBT, input.NCS, input.Laterals.Count, input.Weirs.Count, input.NcmNumbers.Length, input.GaugeSections.Count));
            for (int k = 0; k < input.Laterals.Count; k++)
                sb.AppendLine(string.Format(" 지류 {0} 은 단면 {1} 에서 합류", k + 1, result.Junctions[k]));
            foreach (Weir weir in input.Weirs)
                sb.AppendLine(string.Format(CultureInfo.InvariantCulture, " 수중보 {0} : 구간 {1}, 코드 {2}, 마루 {3} EL.m, 길이 {4} m",
                    weir.Name, weir.Reach, weir.Code, weir.Crest, weir.Length));
            sb.AppendLine(" SEC NAME            MAX WL      MAX Q    MAX V");
            for (int i = 0; i < input.NBT; i++)
            {
                double h = double.MinValue, q = 0, v = 0;
                for (int t = 0; t < input.NU; t++)
                {
                    h = Math.Max(h, result.WaterLevel[t][i]);
                    q = Math.Max(q, result.Flow[t][i]);
                    v = Math.Max(v, result.Velocity[t][i]);
                }
                sb.AppendLine(string.Format(" {0,3} {1,-12}{2}{3}{4}", i + 1, input.Sections[i].Name, F(h, "F3", 11), F(q, "F2", 11), F(v, "F3", 9)));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 주요지점(NGS) 마다 수위와 유량
        /// </summary>
        private static string ControlPoints(Input input, Result result)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Title(input, "주요조절점"));
            sb.Append("    TIME");
            for (int g = 0; g < input.GaugeSections.Count; g++)
                sb.Append((input.GaugeNames[g] + " WL").PadLeft(14)).Append((input.GaugeNames[g] + " Q").PadLeft(14));
            sb.AppendLine();
            sb.Append(Dash(8 + 28 * input.GaugeSections.Count));
            for (int t = 0; t < input.NU; t++)
            {
                sb.Append(F(t * input.Dt, "F2", 8));
                foreach (int section in input.GaugeSections)
                    sb.Append(F(result.WaterLevel[t][section - 1], "F3", 14)).Append(F(result.Flow[t][section - 1], "F2", 14));
                sb.AppendLine();
            }
            return sb.ToString();
        }
    }
}
