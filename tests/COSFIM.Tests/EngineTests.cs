using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using COSFIM.Data;
using COSFIM.IO;
using COSFIM.Provider;
using DRARODOR.Data;
using Xunit;

namespace COSFIM.Tests
{
    /// <summary>
    /// 설치 트리(COSFIM/drive/COSFIM)와 엔진 대체본(stubs/cosfim)을 C: 드라이브 대체본 아래에서 돌리는 도우미.
    /// libdrivec.so 를 빌드하고, 이 검사 어셈블리의 <see cref="EngineChild"/> 를
    /// LD_PRELOAD 와 COSFIM_DRIVE_C 를 준 자식 mono 프로세스로 실행합니다.
    /// </summary>
    internal static class EngineDrive
    {
        /// <summary>
        /// 자식 프로세스의 진입점: 환경 변수로 받은 어셈블리에서 환경 변수로 받은 형식의 Main 을 명령들로 부른다.
        /// 명령줄 인자는 비워 두어, 검사하는 프로그램의 코드가 인자 없이 시작한 것처럼 돈다.
        /// </summary>
        private const string LauncherSource = @"
using System;
using System.Reflection;
static class Launcher
{
    static int Main()
    {
        Assembly assembly = Assembly.LoadFrom(Environment.GetEnvironmentVariable(""COSFIM_TEST_ASSEMBLY""));
        string commands = Environment.GetEnvironmentVariable(""COSFIM_TEST_COMMANDS"");
        object[] args = { commands.Length == 0 ? new string[0] : commands.Split('\n') };
        return (int)assembly.GetType(Environment.GetEnvironmentVariable(""COSFIM_TEST_TYPE"")).GetMethod(""Main"").Invoke(null, args);
    }
}
";

        /// <summary>
        /// Lazy builds the tools at most once per test process, and every later Run reuses the same
        /// folder.
        /// </summary>
        private static readonly Lazy<string> Tools = new Lazy<string>(BuildTools);

        /// <summary>
        /// 저장소에 있는 설치 트리 (C:\COSFIM 에 놓일 폴더)
        /// </summary>
        public static string Tree
        {
            get { return Path.Combine(TestPaths.Root, "COSFIM", "drive", "COSFIM"); }
        }

        /// <summary>
        /// 빌드된 엔진 대체본 (bin/cosfim.exe)
        /// </summary>
        public static string Engine
        {
            get { return Path.Combine(TestPaths.Root, "bin", "cosfim.exe"); }
        }

        /// <summary>
        /// Exec with expected 0 fails the test if the C compiler or mcs fails, so a missing
        /// toolchain shows up here with the compiler's output.
        /// </summary>
        private static string BuildTools()
        {
            string folder = TestPaths.NewTempFolder();
            string source = Path.Combine(TestPaths.Root, "stubs", "drivec", "drivec.c");
            Exec("cc", "-shared -fPIC -O2 -o " + Quote(Path.Combine(folder, "libdrivec.so")) + " " + Quote(source) + " -ldl", null, 0);
            File.WriteAllText(Path.Combine(folder, "Launcher.cs"), LauncherSource);
            Exec("mcs", "-out:" + Quote(Path.Combine(folder, "Launcher.exe")) + " " + Quote(Path.Combine(folder, "Launcher.cs")), null, 0);
            return folder;
        }

        /// <summary>
        /// Mono가 인자를 셸처럼 나누므로 역슬래시와 따옴표를 이스케이프해 한 인자로 묶는다.
        /// </summary>
        public static string Quote(string value)
        {
            // Only backslash and double quote are escaped, so a\b"c becomes "a\\b\"c".
            return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        /// <summary>
        /// 프로그램을 실행해 표준 출력을 돌려준다. expected 가 null 이 아니면 종료 코드를 확인한다.
        /// </summary>
        public static string Exec(string program, string arguments, Action<ProcessStartInfo> setup, int? expected)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // The hook runs before Process.Start, so NewDrive can create the copy target before cp
            // runs.
            setup?.Invoke(info);
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(info))
            {
                // Standard error is read asynchronously while standard output is read to the end,
                // so neither pipe can fill and stall the child; both are included in the failure
                // message.
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (expected.HasValue)
                    Assert.True(process.ExitCode == expected.Value, program + " " + arguments + " exited with " + process.ExitCode + ":\n" + output + error.Result);
                return output;
            }
        }

        /// <summary>
        /// run.sh 처럼 새 드라이브 폴더를 만든다: 트리를 복사하고 빈 폴더를 만들고 엔진을 BIN 에 실행 가능하게 둔다.
        /// </summary>
        public static string NewDrive()
        {
            string drive = Path.Combine(TestPaths.NewTempFolder(), "C");
            // Because the setup hook creates the drive folder first, cp places the tree as
            // drive/COSFIM.
            Exec("cp", "-r " + Quote(Tree) + " " + Quote(drive + "/"), info => Directory.CreateDirectory(drive), 0);
            // These folders are created empty under COSFIM in the copy.
            foreach (string folder in new[] { "BIN", "OUT_ZERO", "FCO_IN", Path.Combine("GUI", "TEMP"), Path.Combine("GUI", "ACCESS") })
                Directory.CreateDirectory(Path.Combine(drive, "COSFIM", folder));
            string engine = Path.Combine(drive, "COSFIM", "BIN", "cosfim.exe");
            // The engine is copied into BIN and marked executable.
            File.Copy(Engine, engine);
            Exec("chmod", "+x " + Quote(engine), null, 0);
            // Run uses this sibling folder as the working directory; Replay and Consistent look
            // there for MF.DAT before WRKSPACE.
            Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(drive), "cwd"));
            return drive;
        }

        /// <summary>
        /// 드라이브 옆의 cwd 폴더에서 EngineChild 를 대체본과 함께 실행하고 출력 줄을 돌려준다.
        /// </summary>
        public static string[] Run(string drive, params string[] commands)
        {
            return Run(typeof(EngineChild), drive, commands);
        }

        /// <summary>
        /// 드라이브 옆의 cwd 폴더에서 child 의 Main 을 대체본과 함께 실행하고 출력 줄을 돌려준다.
        /// </summary>
        public static string[] Run(Type child, string drive, params string[] commands)
        {
            // Commands travel joined by newlines, so a command must not contain one; the launcher
            // turns an empty string into an empty array instead of one empty argument.
            string output = Exec("mono", Quote(Path.Combine(Tools.Value, "Launcher.exe")), info =>
            {
                info.WorkingDirectory = Path.Combine(Path.GetDirectoryName(drive), "cwd");
                info.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(Tools.Value, "libdrivec.so");
                info.EnvironmentVariables["COSFIM_DRIVE_C"] = drive;
                info.EnvironmentVariables["COSFIM_TEST_ASSEMBLY"] = child.Assembly.Location;
                info.EnvironmentVariables["COSFIM_TEST_TYPE"] = child.FullName;
                info.EnvironmentVariables["COSFIM_TEST_COMMANDS"] = string.Join("\n", commands);
                // UTF-8 decoding keeps the Korean names in printed lines intact.
                info.StandardOutputEncoding = System.Text.Encoding.UTF8;
            }, 0);
            // Carriage returns are removed and empty lines dropped, so matching does not depend on
            // line endings.
            return output.Replace("\r", "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// prefix 로 시작하는 출력 줄 (없으면 실패)
        /// </summary>
        public static string Line(string[] lines, string prefix)
        {
            // Takes the first line with an ordinal prefix match; later lines with the same prefix
            // are ignored.
            string line = lines.FirstOrDefault(l => l.StartsWith(prefix, StringComparison.Ordinal));
            Assert.True(line != null, "no line " + prefix + " in:\n" + string.Join("\n", lines));
            return line;
        }
    }

    /// <summary>
    /// 드라이브 대체본 아래의 자식 프로세스에서 도는 검사 프로그램. 명령을 차례로 수행하고 결과를 한 줄씩 출력한다.
    /// 한 프로세스 안에서 RiverSet 을 만들고, 시각을 정하고, ProcessWriter 와 Process 로 입력을 쓰고 엔진을 돌린다.
    /// </summary>
    public static class EngineChild
    {
        /// <summary>
        /// Shared by every command in one child run: set is created by "river", and connector by
        /// "setup".
        /// </summary>
        private static RiverSet set;
        private static BaseProvider connector;

        private static void Print(string format, params object[] args)
        {
            // The invariant culture keeps the decimal point a '.' in every printed number.
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, format, args));
        }

        public static int Main(string[] args)
        {
            // Each case consumes its own operands by advancing i, so the argument list is a flat
            // sequence of commands and operands.
            for (int i = 0; i < args.Length; )
            {
                string command = args[i++];
                switch (command)
                {
                    case "river":
                        set = new RiverSet();
                        foreach (River river in set)
                        {
                            Print("river {0} {1} dams={2}", river.Name, river.HData.FileCode, river.DamCount);
                            // The river's Data entries come first and HData last, which fixes the
                            // line order DriveTreeTests expects.
                            foreach (BaseOptionData d in river.Data.Cast<BaseOptionData>().Concat(new BaseOptionData[] { river.HData }))
                            {
                                // The three code lists are printed as rf, wl and dam, in that
                                // order, each showing element 1 of every code.
                                List<List<string[]>> codes = PeriodCalc.ReadDBCode(d);
                                Print("data {0} {1} ws={2} sub={3} ch={4} rf={5} wl={6} dam={7}", d.FileCode, d.Name, d.WaterSystemCode,
                                    d.SmallBasinCount, d.ChannelCount, string.Join(",", codes[0].Select(c => c[1])),
                                    string.Join(",", codes[1].Select(c => c[1])), string.Join(",", codes[2].Select(c => c[1])));
                            }
                        }
                        break;
                    case "setup":
                        {
                            // setup 모의방식 자료번호(-1 = 하류): 2024-07-10 00시부터 48시간, 현재 24시간 뒤, 60분 간격
                            ImitationMode mode = (ImitationMode)Enum.Parse(typeof(ImitationMode), args[i++]);
                            int index = int.Parse(args[i++]);
                            River river = set.CurrentRiver;
                            set.NData.Mode = mode;
                            river.TimeUnit = 60;
                            river.StartTime = new SimpleDateTime(new DateTime(2024, 7, 10, 0, 0, 0));
                            river.TotalHour = 48;
                            river.CurrentTime = new SimpleDateTime(new DateTime(2024, 7, 11, 0, 0, 0));
                            // A negative index selects HData; otherwise the index picks a dam in
                            // Data.
                            river.CurrentData = index < 0 ? (BaseOptionData)river.HData : river.Data[index];
                            // In every mode except SINGL the water system number is taken from the
                            // downstream data.
                            if (mode != ImitationMode.SINGL) set.NData.WaterSystemNumber = river.HData.WaterSystemCode;
                            connector = ProviderFactory.Create(ProviderType.OffLine);
                            connector.Login("Guest", "");
                            Print("setup {0} number={1}", river.CurrentData.FileCode, set.NData.Number);
                        }
                        break;
                    case "write":
                        {
                            // ProcessWriter 가 쓴 NDAM.OPT 와 MF.OPT 를 다시 읽어 같은 내용인지 본다.
                            new COSFIM.Process.ProcessWriter(set, connector).Write(@"C:\COSFIM\WRKSPACE\");
                            River river = set.CurrentRiver;
                            // A fresh NDamData is filled from the written file and compared with
                            // the set's NData by their ToString text.
                            NDamData nd = new NDamData(0, 0, ImitationMode.SINGL, river.DamCount);
                            nd.Parse(File.ReadAllLines(@"C:\COSFIM\WRKSPACE\NDAM.OPT"));
                            Print("NDAM.OPT {0}", nd.ToString() == set.NData.ToString());
                            // The list of files to check matches what ProcessWriter is expected to
                            // write: only the current data in single mode, otherwise every dam
                            // plus HData.
                            List<BaseOptionData> list = river.IsSingleMode() ? new List<BaseOptionData> { river.CurrentData }
                                : river.Data.Cast<BaseOptionData>().Concat(new BaseOptionData[] { river.HData }).ToList();
                            foreach (BaseOptionData d in list)
                            {
                                string path = @"C:\COSFIM\WRKSPACE\" + d.FileCode + "MF.OPT";
                                // The comparison passes only if the parsed clone equals the
                                // original and the original's text equals the file byte for byte.
                                BaseOptionData copy = d.Clone();
                                copy.Parse(File.ReadAllLines(path));
                                Print("{0}MF.OPT {1}", d.FileCode, copy.ToString() == d.ToString() && copy.ToString() == File.ReadAllText(path));
                            }
                        }
                        break;
                    case "inputs":
                        new COSFIM.Process.Process(@"C:\COSFIM\WRKSPACE\", set, connector).InputSave();
                        Print("inputs done");
                        break;
                    case "run":
                        {
                            // COSFIMProcess/DRARODORProcess 처럼 입력을 쓰고 C:\COSFIM\BIN\cosfim.exe 를 인자 없이 실행한다.
                            COSFIM.Process.Process process = new COSFIM.Process.Process(@"C:\COSFIM\WRKSPACE\", set, connector);
                            // A failure is printed instead of thrown, so the child still exits 0
                            // and the test sees a "run failed" line with the message.
                            try
                            {
                                process.Run();
                                Print("run exit {0}", process.ExitCode);
                            }
                            catch (Exception ex) { Print("run failed {0}", ex.Message.Replace("\n", " ")); }
                        }
                        break;
                    case "case":
                        {
                            // case 기간수 (시간 발전 수문1 수문2)...: 현재 댐의 방류패턴을 Case Study 로 하고 기간마다 방류를 둔다.
                            DischargePatternData pattern = ((OptionData)set.CurrentRiver.CurrentData).DischargePatternObj;
                            pattern.DischargePattern = DischargePattern.CaseStudy;
                            CaseStudy study = (CaseStudy)pattern[(int)DischargePattern.CaseStudy];
                            // Index 0 is SelectOperation, 1 GenerationQ, and 2–21 are SpillQ1 to
                            // SpillQ20, fetched by reflection.
                            UseWaterVolumeContinuanceTimeCollection[] lists = new[] { study.SelectOperation, study.GenerationQ }.Concat(Enumerable.Range(1, 20)
                                .Select(g => (UseWaterVolumeContinuanceTimeCollection)typeof(CaseStudy).GetProperty("SpillQ" + g).GetValue(study))).ToArray();
                            foreach (UseWaterVolumeContinuanceTimeCollection list in lists) list.Clear();
                            // Each period consumes four operands: args[i] goes to every list as
                            // the second constructor value, and args[i+1..i+3] fill GenerationQ,
                            // SpillQ1 and SpillQ2, while the other lists get 0. For "2 6 100 30 20
                            // 12 50 0 30" the periods are (6: 100, 30, 20) and (12: 50, 0, 30).
                            for (int k = int.Parse(args[i++]); k > 0; k--, i += 4)
                                for (int l = 0; l < lists.Length; l++)
                                    lists[l].Add(new UseWaterVolumeContinuanceTime(l >= 1 && l <= 3 ? double.Parse(args[i + l]) : 0, double.Parse(args[i])));
                        }
                        break;
                    case "replay":
                        // Operands are evaluated left to right: the shipped file path first, then
                        // the file code.
                        Replay(args[i++], args[i++]);
                        break;
                    case "outputs":
                        Outputs(args[i++], args[i++]);
                        break;
                    case "consistent":
                        Consistent(args[i++]);
                        break;
                    default: throw new ArgumentException(command);
                }
            }
            return 0;
        }

        /// <summary>
        /// InputSave 가 쓴 {FC}MF.DAT (WRKSPACE, 없으면 현재 폴더)를 트리에 실린 관측 자료와 비교한다.
        /// </summary>
        private static void Replay(string shipped, string fileCode)
        {
            string written = File.Exists(fileCode + "MF.DAT") ? fileCode + "MF.DAT" : @"C:\COSFIM\WRKSPACE\" + fileCode + "MF.DAT";
            DRARODOR.COSFIM.Data a = new DataReader(shipped).DataSet[0];
            DRARODOR.COSFIM.Data b = new DataReader(written).DataSet[0];
            // The written data must be non-empty and no longer than the shipped data; each shipped
            // column in a compared row must exist and match within 1e-3. Written data can
            // therefore be a leading part of the shipped rows.
            bool equal = b.Count > 0 && b.Count <= a.Count;
            for (int r = 0; equal && r < b.Count; r++)
                for (int c = 0; c < a[r].Count; c++)
                    equal &= c < b[r].Count && Math.Abs(a[r][c] - b[r][c]) < 1e-3;
            Print("replay {0} {1} rows={2} at={3}", fileCode, equal, b.Count, File.Exists(fileCode + "MF.DAT") ? "cwd" : "WRKSPACE");
            foreach (string name in new[] { "FW.TID", "MF.DAM" })
                Print("written {0}{1} {2}", fileCode, name, File.Exists(fileCode + name) || File.Exists(@"C:\COSFIM\WRKSPACE\" + fileCode + name));
        }

        private static string Series(DRARODOR.COSFIM.Data data)
        {
            // Prints rows × columns of the first row, such as "49x8"; empty data gives "0x0".
            return data.Count + "x" + (data.Count > 0 ? data[0].Count : 0);
        }

        /// <summary>
        /// 결과 파일을 COSFIMIO 의 읽개로 읽어 모양과 대표 값을 출력한다.
        /// </summary>
        private static void Outputs(string folder, string fc)
        {
            // The folder is concatenated without a separator, so it must end with a backslash.
            string head = folder + fc;
            // Only the code "SH" switches to the downstream readers and to the second table of
            // MF.OUT.
            bool downstream = fc == "SH";
            DRARODOR.COSFIM.BaseReader outReader = downstream ? (DRARODOR.COSFIM.BaseReader)new HnOutReader(head + "MF.OUT") : new OutReader(head + "MF.OUT");
            Print("OUT {0} tables={1} rows={2}", fc, outReader.DataSet.Count, Series(outReader.DataSet[downstream ? 1 : 0]));
            Print("CHA-Q {0} {1}", fc, Series(new CHA_QReader(head + "CHA-Q.OUT").DataSet[0]));
            Print("SUB-Q {0} {1}", fc, Series(new SUB_QReader(head + "SUB-Q.OUT").DataSet[0]));
            DRARODOR.COSFIM.BaseReader ou = downstream ? (DRARODOR.COSFIM.BaseReader)new HnOuReader(head + "CHANN1.OU") : new OuReader(head + "CHANN1.OU");
            Print("CHANN1 {0} {1}", fc, Series(ou.DataSet[0]));
            HnGrpReader grp = new HnGrpReader(head + "MF.GRP");
            Print("GRP {0} {1} {2}", fc, Series(grp.DataSet[0]), Series(grp.DataSet[1]));
            GsbReader gsb = new GsbReader(head + "MF.GSB");
            Print("GSB {0} {1}", fc, string.Join(";", gsb.DataList.Select((g, k) => g.Name + ":" + g.Area + ":" + Series(gsb.DataSet[k]))));
            PltReader plt = new PltReader(head + "MF.PLT", 2024);
            Print("PLT {0} {1}", fc, string.Join(",", plt.PltList.Select(g => g.Count.ToString())));
            PltDSSInfoReader dss = new PltDSSInfoReader(head + "MF.PLT", 2024);
            Print("DSS {0} {1} {2}", fc, dss.DSSInfo.Name, dss.DSSInfo.TotalRainfall > 0);
            Print("RESULT {0} {1}", fc, string.Join(";", new PltResultReader(head + "MF.PLT").ValueList.Select(v => v.Name)));
            if (downstream)
            {
                Print("PDAMOP {0} {1} {2}", fc, Series(new HNPDAMOPReader(head + "PDAMOP.OU1").DataSet[0]), Series(new HNPDAMOPReader(head + "PDAMOP.OU2").DataSet[0]));
                // DAMINF is printed only when the file exists, with each date as MMddHH, for
                // example 071100.
                if (File.Exists(head + "DAMINF.OUT"))
                {
                    DamInfReader inf = new DamInfReader(head + "DAMINF.OUT", 2024);
                    Print("DAMINF {0} {1}", fc, string.Join(";", Enumerable.Range(0, inf.Count).Select(k =>
                        inf[k].DamName + ":" + inf[k].ControlPoint + ":" + inf[k].CurrentDate.Date.ToString("MMddHH") + ":" + inf[k].DataTable.Rows.Count)));
                }
            }
        }

        /// <summary>
        /// 댐 결과가 입력과 맞는지 본다: 유역 강우는 관측 강우의 평균, 방류 없는 계산은 방류 0 이고 수위가 더 높고,
        /// 댐 유입은 소유역 유출의 합을 따른다.
        /// </summary>
        private static void Consistent(string fc)
        {
            string dat = File.Exists(fc + "MF.DAT") ? fc + "MF.DAT" : @"C:\COSFIM\WRKSPACE\" + fc + "MF.DAT";
            // The first rainCount columns of the observed data are summed as rainfall stations; a
            // count of 0 makes the mean NaN and rain false.
            int rainCount = new BLCReader(@"C:\COSFIM\blc\" + fc + "MF.BLC", false).BLCDataList.Count(d => d.Type == BLCType.RFSTN);
            DRARODOR.COSFIM.Data observed = new DataReader(dat).DataSet[0];
            DRARODOR.COSFIM.Data cha = new CHA_QReader(@"C:\COSFIM\WRKSPACE\" + fc + "CHA-Q.OUT").DataSet[0];
            DRARODOR.COSFIM.Data basin = cha;
            // Uses the last CHA-Q row, where each step t has three columns: 3t is compared with
            // mean rainfall and 3t+2 with dam inflow, so step 2 uses columns 6 and 8.
            int last = cha.Count - 1;
            bool rain = true;
            for (int t = 0; t < observed.Count; t++)
            {
                double sum = 0;
                for (int k = 0; k < rainCount; k++) sum += observed[t][k];
                rain &= Math.Abs(cha[last][3 * t] - sum / rainCount) < 0.06;
            }
            // The OUT_ZERO result must show column 7 at zero and column 4 never more than 0.005
            // below the run with releases.
            DRARODOR.COSFIM.Data with = new OutReader(@"C:\COSFIM\WRKSPACE\" + fc + "MF.OUT").DataSet[0];
            DRARODOR.COSFIM.Data without = new OutReader(@"C:\COSFIM\OUT_ZERO\" + fc + "MF.OUT").DataSet[0];
            bool zero = true, higher = true, inflow = true;
            DRARODOR.COSFIM.Data sub = new SUB_QReader(@"C:\COSFIM\WRKSPACE\" + fc + "SUB-Q.OUT").DataSet[0];
            double inVolume = 0, subVolume = 0;
            for (int t = 0; t < with.Count; t++)
            {
                zero &= without[t][7] == 0;
                higher &= without[t][4] >= with[t][4] - 0.005;
                for (int s = 0; s < sub.Count; s++) subVolume += sub[s][3 * t + 2];
                inVolume += with[t][3];
                inflow &= Math.Abs(with[t][3] - cha[last][3 * t + 2]) < 0.01;
            }
            // 하도 추적은 부피를 보존하고 끝에 남은 저류만큼 늦을 뿐이다.
            inflow &= inVolume <= subVolume * 1.01 + 1 && inVolume >= subVolume * 0.8;
            Print("consistent {0} rain={1} zero={2} higher={3} inflow={4} rows={5}", fc, rain, zero, higher, inflow, with.Count);
        }
    }

    /// <summary>
    /// 엔진 대체본(stubs/cosfim): 드라이브 대체본 아래에서 COSFIMProcess/DRARODORProcess 의 방식으로 실행되어, 입력에서 계산한 결과를
    /// COSFIMIO 의 읽개가 읽는 모양으로 쓰는지, 댐이 Case Study 의 방류를 하는지 검사한다.
    /// </summary>
    public class EngineTests
    {
        [Fact]
        public void RunsOneDamAndItsOutputsReadBackConsistently()
        {
            string drive = EngineDrive.NewDrive();
            // Single-dam run: outputs are read from both the WRKSPACE and the OUT_ZERO results
            // before the consistency check.
            string[] lines = EngineDrive.Run(drive, "river", "setup", "SINGL", "0", "write", "run",
                "outputs", @"C:\COSFIM\WRKSPACE\", "GR", "outputs", @"C:\COSFIM\OUT_ZERO\", "GR", "consistent", "GR");
            // The trailing space matches both "run exit" and "run failed", so a failure shows its
            // message in the assertion.
            Assert.Equal("run exit 0", EngineDrive.Line(lines, "run "));
            // 48시간, 60분 간격: 49 단계
            Assert.Equal("OUT GR tables=1 rows=49x8", EngineDrive.Line(lines, "OUT GR"));
            // 하도 1개 + 유역 출구, 소유역 2개: 단계마다 세 값
            Assert.Equal("CHA-Q GR 2x147", EngineDrive.Line(lines, "CHA-Q GR"));
            Assert.Equal("SUB-Q GR 2x147", EngineDrive.Line(lines, "SUB-Q GR"));
            Assert.Equal("CHANN1 GR 49x2", EngineDrive.Line(lines, "CHANN1 GR"));
            Assert.Equal("GRP GR 49x2 49x2", EngineDrive.Line(lines, "GRP GR"));
            Assert.Equal("GSB GR 가람교:205.5:49x5", EngineDrive.Line(lines, "GSB GR"));
            Assert.Equal("PLT GR 2,2,1", EngineDrive.Line(lines, "PLT GR"));
            Assert.Equal("DSS GR 가람교 True", EngineDrive.Line(lines, "DSS GR"));
            Assert.Equal("RESULT GR 첨두유량;유출용적;평균제곱근오차", EngineDrive.Line(lines, "RESULT GR"));
            Assert.Equal("consistent GR rain=True zero=True higher=True inflow=True rows=49", EngineDrive.Line(lines, "consistent GR"));
            // The run must also leave the no-release result in OUT_ZERO, which Consistent reads.
            Assert.True(File.Exists(Path.Combine(drive, "COSFIM", "OUT_ZERO", "GRMF.OUT")));
        }

        [Fact]
        public void RunsTheWholeRiverWithPowerDamsAndReleaseDecisions()
        {
            string drive = EngineDrive.NewDrive();
            // SYSTM mode runs every dam and the downstream reach together, so the downstream-only
            // outputs and DAMINF appear.
            string[] lines = EngineDrive.Run(drive, "river", "setup", "SYSTM", "0", "write", "run",
                "outputs", @"C:\COSFIM\WRKSPACE\", "NR", "outputs", @"C:\COSFIM\WRKSPACE\", "SH", "consistent", "NR");
            Assert.Equal("run exit 0", EngineDrive.Line(lines, "run "));
            Assert.Equal("OUT NR tables=1 rows=49x8", EngineDrive.Line(lines, "OUT NR"));
            // 하류: "|" 뒤에 수위관측소 하나의 수위와 유량
            Assert.Equal("OUT SH tables=2 rows=49x2", EngineDrive.Line(lines, "OUT SH"));
            Assert.Equal("CHA-Q SH 3x147", EngineDrive.Line(lines, "CHA-Q SH"));
            Assert.Equal("CHANN1 SH 49x4", EngineDrive.Line(lines, "CHANN1 SH"));
            Assert.Equal("PLT SH 2,3,1,2", EngineDrive.Line(lines, "PLT SH"));
            // 발전보 두 개, 다섯 값씩: 관측은 현재까지(25), 계산은 끝까지(49)
            Assert.Equal("PDAMOP SH 25x10 49x10", EngineDrive.Line(lines, "PDAMOP SH"));
            Assert.Equal("DAMINF SH 가람댐:시범교:071100:25;나래댐:시범교:071100:25", EngineDrive.Line(lines, "DAMINF SH"));
            Assert.Equal("consistent NR rain=True zero=True higher=True inflow=True rows=49", EngineDrive.Line(lines, "consistent NR"));
        }

        [Fact]
        public void TheDamReleasesTheCaseStudyAfterTheCurrentTime()
        {
            string drive = EngineDrive.NewDrive();
            // Two periods: 6 hours of generation 100 with spills 30 and 20, then 12 hours of
            // generation 50 with spills 0 and 30.
            string[] lines = EngineDrive.Run(drive, "river", "setup", "SINGL", "0", "case", "2", "6", "100", "30", "20", "12", "50", "0", "30", "write", "run");
            Assert.Equal("run exit 0", EngineDrive.Line(lines, "run "));
            // 현재(07-11 00시, 24 단계) 뒤 6시간은 발전 100 + 수문 50, 그 뒤 12시간은 발전 50 + 수문 30: GRMF.OUT 의 발전, 총방류
            DRARODOR.COSFIM.Data result = new OutReader(Path.Combine(drive, "COSFIM", "WRKSPACE", "GRMF.OUT")).DataSet[0];
            // Rows 25–42 are the 18 steps after the current step 24; column 7 must be 100+30+20 =
            // 150 for six rows, then 50+0+30 = 80.
            Assert.Equal(Enumerable.Repeat(150.0, 6).Concat(Enumerable.Repeat(80.0, 12)), Enumerable.Range(25, 18).Select(t => result[t][7]));
            // Row 30 is the last step of the first period and row 31 the first of the second, so
            // generation (column 5) changes from 100 to 50 there.
            Assert.Equal(new[] { 100.0, 50.0 }, new[] { result[30][5], result[31][5] });
        }
    }
}
