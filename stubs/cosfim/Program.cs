// Stand-in for the COSFIM engine, C:\COSFIM\BIN\cosfim.exe: the numerical rainfall-runoff and
// reservoir model that COSFIM.Process.Process starts with no arguments after writing its
// inputs. It is a separate host program that is not in the project; this plain stand-in lets the
// project's code run. It reads NDAM.OPT (number and mode), the SPEC files, and for each dam or
// downstream reach of the run {FC}MF.OPT, {FC}MF.DAT (and {FC}MF.DAM) in C:\COSFIM\WRKSPACE\ and
// C:\COSFIM\blc\{FC}MF.BLC; it computes the results by the plain rule in Model.cs and writes them
// to C:\COSFIM\WRKSPACE\ and, for the run without release, to C:\COSFIM\OUT_ZERO\. It exits 0, or
// with 2 (missing input), 3 (malformed input) or 1 (other failure) after a message on stderr.
using System;
using System.Collections.Generic;
using System.IO;

namespace COSFIM.Engine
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
                // The simulator passes its own folder; its inputs and outputs are in WRKSPACE there.
                if (args.Length > 0 && args[0].Length > 0)
                    Paths.WorkSpace = args[0].TrimEnd('\\', '/') + @"\WRKSPACE\";
                Spec spec = Spec.Read();
                NDamOption option = NDamOption.Read();
                List<Unit> units = Select(spec, option);

                // 입력을 모두 먼저 읽어, 하나라도 없거나 잘못되면 아무 결과도 쓰지 않습니다.
                List<Input> inputs = new List<Input>();
                foreach (Unit unit in units)
                {
                    Input input = new Input { Unit = unit };
                    input.Option = RunOption.Read(unit.FileCode, unit.IsDam);
                    input.Block = Block.Read(unit.FileCode, unit.IsDam);
                    input.Observed = Observed.Read(unit.FileCode, input.Block, unit.IsDam);
                    input.Power = unit.IsDam ? new List<double[]>() : Observed.ReadPowerDams(unit.FileCode);
                    inputs.Add(input);
                }

                Directory.CreateDirectory(Paths.WorkSpace);
                Directory.CreateDirectory(Paths.Zero);

                // 댐을 먼저 계산하고, 같은 수계 하류의 1번 하도에 그 방류량을 넣습니다.
                List<Result> dams = new List<Result>(), damsZero = new List<Result>();
                foreach (Input input in inputs)
                {
                    if (!input.Unit.IsDam) continue;
                    Result result = Model.Run(input.Unit, input.Option, input.Block, input.Observed, input.Power, null, true, null);
                    Result zero = Model.Run(input.Unit, input.Option, input.Block, input.Observed, input.Power, null, false, result);
                    Outputs.WriteAll(Paths.WorkSpace, result);
                    Outputs.WriteAll(Paths.Zero, zero);
                    dams.Add(result);
                    damsZero.Add(zero);
                    Report(result);
                }
                foreach (Input input in inputs)
                {
                    if (input.Unit.IsDam) continue;
                    List<Result> upstream = dams.FindAll(d => d.Unit.BasinCode == input.Unit.BasinCode);
                    List<Result> upstreamZero = damsZero.FindAll(d => d.Unit.BasinCode == input.Unit.BasinCode);
                    Result result = Model.Run(input.Unit, input.Option, input.Block, input.Observed, input.Power,
                        Releases(upstream, input.Option.Steps), true, null);
                    Result zero = Model.Run(input.Unit, input.Option, input.Block, input.Observed, input.Power,
                        Releases(upstreamZero, input.Option.Steps), false, result);
                    Outputs.WriteAll(Paths.WorkSpace, result);
                    Outputs.WriteAll(Paths.Zero, zero);
                    if (upstream.Count > 0)
                    {
                        Outputs.Write(Paths.WorkSpace + input.Unit.FileCode + "DAMINF.OUT", Outputs.DamInf(result, zero, upstream));
                        Outputs.Write(Paths.Zero + input.Unit.FileCode + "DAMINF.OUT", Outputs.DamInf(zero, zero, upstreamZero));
                    }
                    Report(result);
                }
                Console.WriteLine("COSFIM: 모형 수행이 끝났습니다 ({0}, {1}개 단위).", option.Mode, units.Count);
                return 0;
            }
            catch (InputException ex)
            {
                Console.Error.WriteLine("COSFIM: " + ex.Message);
                return ex.ExitCode;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("COSFIM: 모형 수행 중 오류가 발생했습니다. " + ex);
                return 1;
            }
        }

        /// <summary>
        /// 한 단위의 입력입니다.
        /// </summary>
        private class Input
        {
            public Unit Unit;
            public RunOption Option;
            public Block Block;
            public Observed Observed;
            public List<double[]> Power;
        }

        /// <summary>
        /// NDAM.OPT 의 모의 방식과 번호로 계산할 단위를 고릅니다.
        /// 단독(SINGL)은 번호의 댐 또는 하류 하나, 수계 전체와 연계(INDEP, SYSTM, SYSTR)는 번호 수계의 댐들과 하류,
        /// 여러 수계(Normal)는 blc\NDAM.ORD 의 번호들입니다.
        /// </summary>
        private static List<Unit> Select(Spec spec, NDamOption option)
        {
            List<Unit> units = new List<Unit>();
            switch (option.Mode)
            {
                case "SINGL":
                case "STAND":
                    units.Add(Find(spec, option.Number));
                    break;
                case "INDEP":
                case "SYSTM":
                case "SYSTR":
                case "Forecast":
                case "Input":
                case "Instant":
                case "Allocation":
                case "Generation":
                    Unit basin = spec.Basins.Find(b => b.Number == option.Number);
                    if (basin == null)
                        throw new InputException(3, string.Format("NDAM.OPT: 수계 번호 {0} 가 BASIN.SPEC 에 없습니다.", option.Number));
                    units.AddRange(spec.DamsOf(basin));
                    units.Add(basin);
                    break;
                case "Normal":
                    string path = Paths.Blc + "NDAM.ORD";
                    List<string> tokens = new List<string>();
                    foreach (string line in Paths.ReadLines(path)) tokens.AddRange(Paths.Tokens(line));
                    int count;
                    if (tokens.Count == 0 || !int.TryParse(tokens[0], out count) || tokens.Count < count + 1)
                        throw new InputException(3, path + ": 댐 수와 번호가 맞지 않습니다.");
                    for (int i = 1; i <= count; i++)
                    {
                        int number;
                        if (!int.TryParse(tokens[i], out number))
                            throw new InputException(3, path + ": 번호가 아닌 값 " + tokens[i]);
                        Unit unit = Find(spec, number);
                        if (!units.Contains(unit)) units.Add(unit);
                    }
                    break;
                default:
                    throw new InputException(3, "NDAM.OPT: 알 수 없는 모의 방식 " + option.Mode);
            }
            return units;
        }

        private static Unit Find(Spec spec, int number)
        {
            Unit unit = spec.Find(number);
            if (unit == null)
                throw new InputException(3, string.Format("NDAM.OPT: 번호 {0} 의 댐이나 수계가 SPEC 파일에 없습니다.", number));
            return unit;
        }

        /// <summary>
        /// 상류 댐들의 방류량 합 (없으면 null)
        /// </summary>
        private static double[] Releases(List<Result> dams, int steps)
        {
            if (dams.Count == 0) return null;
            double[] sum = new double[steps];
            foreach (Result dam in dams)
                for (int t = 0; t < steps && t < dam.Steps; t++) sum[t] += dam.Release[t];
            return sum;
        }

        private static void Report(Result r)
        {
            Console.WriteLine("COSFIM: {0} ({1}) {2}단계, 최대 유량 {3:0.0} CMS{4}", r.Unit.Name, r.Unit.FileCode, r.Steps,
                r.Outlet[Model.PeakStep(r.Outlet)], r.Unit.IsDam ? string.Format(", 최고 수위 {0:0.00} EL.M", r.WaterLevel[Model.PeakStep(r.WaterLevel)]) : "");
        }
    }
}
