using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace COSFIM.Tests
{
    using Process = System.Diagnostics.Process;

    /// <summary>
    /// C: 드라이브 대체본(stubs/drivec/drivec.c)을 검사한다. 라이브러리를 소스에서 빌드하고, 작은 검사
    /// 프로그램을 LD_PRELOAD와 COSFIM_DRIVE_C를 준 자식 mono 프로세스로 실행해 C:\ 경로로 파일을 다룬다.
    /// </summary>
    public class DriveCTests
    {
        /// <summary>
        /// 자식 프로세스에서 도는 검사 프로그램. 인자로 받은 명령을 차례로 수행하고 결과를 한 줄씩 출력한다.
        /// </summary>
        private const string CheckSource = @"
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;

static class DriveCheck
{
    static string Quote(string s) { return ""\"""" + s.Replace(""\\"", ""\\\\"").Replace(""\"""", ""\\\"""") + ""\""""; }

    static int Main(string[] args)
    {
        for (int i = 0; i < args.Length; )
        {
            switch (args[i++])
            {
                case ""exists"": Console.WriteLine(File.Exists(args[i++])); break;
                case ""folder"": Console.WriteLine(Directory.Exists(args[i++])); break;
                case ""read"":
                    using (StreamReader reader = new StreamReader(args[i++], Encoding.Default)) Console.WriteLine(reader.ReadLine());
                    break;
                case ""write"": File.WriteAllText(args[i++], args[i++]); break;
                case ""mkdir"": Directory.CreateDirectory(args[i++]); break;
                case ""files"": foreach (string file in Directory.GetFiles(args[i++])) Console.WriteLine(Path.GetFileName(file)); break;
                case ""length"": Console.WriteLine(new FileInfo(args[i++]).Length); break;
                case ""move"": File.Move(args[i++], args[i++]); break;
                case ""delete"": File.Delete(args[i++]); break;
                case ""rmdir"": Directory.Delete(args[i++], true); break;
                case ""bitmap"":
                    using (Bitmap bitmap = new Bitmap(args[i++])) Console.WriteLine(bitmap.Width + ""x"" + bitmap.Height);
                    break;
                case ""start"":
                    ProcessStartInfo info = new ProcessStartInfo(args[i++]) { UseShellExecute = bool.Parse(args[i++]) };
                    info.Arguments = ""base "" + Quote(args[i++]);
                    using (Process process = Process.Start(info))
                    {
                        process.WaitForExit();
                        Console.WriteLine(process.ExitCode);
                    }
                    break;
                case ""base"":
                    File.WriteAllText(args[i++], AppDomain.CurrentDomain.BaseDirectory + ""\n"" + File.ReadAllText(@""C:\COSFIM\GUI\BASIN.SPEC""));
                    break;
                default: throw new ArgumentException(args[i - 1]);
            }
        }
        return 0;
    }
}
";

        /// <summary>
        /// libdrivec.so와 DriveCheck.exe를 담은 임시 폴더. 처음 쓸 때 한 번 빌드한다.
        /// </summary>
        private static readonly Lazy<string> Tools = new Lazy<string>(BuildTools);

        private static string Library
        {
            get { return Path.Combine(Tools.Value, "libdrivec.so"); }
        }

        private static string CheckProgram
        {
            get { return Path.Combine(Tools.Value, "DriveCheck.exe"); }
        }

        private static string BuildTools()
        {
            string folder = TestPaths.NewTempFolder();
            string source = Path.Combine(TestPaths.Root, "stubs", "drivec", "drivec.c");
            Exec("cc", "-shared -fPIC -O2 -o " + Quote(Path.Combine(folder, "libdrivec.so")) + " " + Quote(source) + " -ldl", null);
            File.WriteAllText(Path.Combine(folder, "DriveCheck.cs"), CheckSource);
            Exec("mcs", "-r:System.Drawing.dll -out:" + Quote(Path.Combine(folder, "DriveCheck.exe")) + " " + Quote(Path.Combine(folder, "DriveCheck.cs")), null);
            return folder;
        }

        /// <summary>
        /// Mono가 인자를 셸처럼 나누므로 역슬래시와 따옴표를 이스케이프해 한 인자로 묶는다.
        /// </summary>
        private static string Quote(string value)
        {
            return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        private static string Exec(string program, string arguments, Action<ProcessStartInfo> setup)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            setup?.Invoke(info);
            using (Process process = Process.Start(info))
            {
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, program + " " + arguments + " exited with " + process.ExitCode + ":\n" + output + error.Result);
                return output;
            }
        }

        /// <summary>
        /// 새 드라이브 폴더를 만든다: COSFIM\GUI\basin.spec(소문자 이름), WRKSPACE, BIN.
        /// </summary>
        private static string NewDrive()
        {
            string drive = Path.Combine(TestPaths.NewTempFolder(), "C");
            Directory.CreateDirectory(Path.Combine(drive, "COSFIM", "WRKSPACE"));
            Directory.CreateDirectory(Path.Combine(drive, "COSFIM", "BIN"));
            Directory.CreateDirectory(Path.Combine(drive, "COSFIM", "GUI", "Map"));
            File.WriteAllText(Path.Combine(drive, "COSFIM", "GUI", "basin.spec"), "basin line\r\nsecond\r\n");
            return drive;
        }

        /// <summary>
        /// 드라이브 폴더의 부모 폴더에서 검사 프로그램을 대체본과 함께 실행하고 출력 줄을 돌려준다.
        /// </summary>
        private static string[] Run(string drive, params string[] commands)
        {
            string arguments = Quote(CheckProgram);
            foreach (string command in commands) arguments += " " + Quote(command);
            string output = Exec("mono", arguments, info =>
            {
                info.WorkingDirectory = Path.GetDirectoryName(drive);
                info.EnvironmentVariables["LD_PRELOAD"] = Library;
                info.EnvironmentVariables["COSFIM_DRIVE_C"] = drive;
            });
            return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void ReadsDrivePathsWithoutRegardToCase()
        {
            string drive = NewDrive();
            string[] lines = Run(drive,
                "exists", @"C:\COSFIM\GUI\BASIN.SPEC",
                "read", @"C:\COSFIM\GUI\BASIN.SPEC",
                "read", "/COSFIM/GUI/Basin.Spec",
                "folder", @"c:\cosfim\gui\",
                "exists", @"C:\COSFIM\GUI\RADAR.SPEC");
            Assert.Equal(new[] { "True", "basin line", "basin line", "True", "False" }, lines);
        }

        [Fact]
        public void CreatesMovesAndDeletesUnderTheDrive()
        {
            string drive = NewDrive();
            string workspace = Path.Combine(drive, "COSFIM", "WRKSPACE");
            string[] lines = Run(drive,
                "mkdir", @"C:\COSFIM\WRKSPACE\a\b\c",
                "write", @"C:\COSFIM\WRKSPACE\a\b\c\x.OPT", "hello",
                "files", @"C:\COSFIM\WRKSPACE\a\b\c\",
                "length", @"C:\COSFIM\WRKSPACE\a\b\c\x.OPT",
                "move", @"C:\COSFIM\WRKSPACE\a\b\c\x.OPT", @"C:\COSFIM\WRKSPACE\a\y.OPT");
            Assert.Equal(new[] { "x.OPT", "5" }, lines);
            Assert.False(File.Exists(Path.Combine(workspace, "a", "b", "c", "x.OPT")));
            Assert.Equal("hello", File.ReadAllText(Path.Combine(workspace, "a", "y.OPT")));

            Run(drive, "delete", @"C:\COSFIM\WRKSPACE\a\y.OPT", "rmdir", @"C:\COSFIM\WRKSPACE\A");
            Assert.False(Directory.Exists(Path.Combine(workspace, "a")));
        }

        [Fact]
        public void TurnsBackslashesOfOtherPathsIntoSlashes()
        {
            string drive = NewDrive();
            string work = Path.GetDirectoryName(drive);
            Directory.CreateDirectory(Path.Combine(work, "sub"));
            Run(drive, "write", @"sub\x.txt", "text");
            Assert.Equal("text", File.ReadAllText(Path.Combine(work, "sub", "x.txt")));
        }

        [Fact]
        public void LoadsABitmapThroughLibgdiplus()
        {
            string drive = NewDrive();
            using (Bitmap bitmap = new Bitmap(3, 2))
                bitmap.Save(Path.Combine(drive, "COSFIM", "GUI", "Map", "x.png"), ImageFormat.Png);
            Assert.Equal(new[] { "3x2" }, Run(drive, "bitmap", @"C:\COSFIM\GUI\Map\x.png"));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void StartsAManagedProgramOnTheDrive(bool useShellExecute)
        {
            string drive = NewDrive();
            string bin = Path.Combine(drive, "COSFIM", "BIN");
            File.Copy(CheckProgram, Path.Combine(bin, "check.exe"));
            Exec("chmod", "+x " + Quote(Path.Combine(bin, "check.exe")), null);

            string[] lines = Run(drive, "start", @"C:\COSFIM\BIN\check.exe", useShellExecute.ToString(), @"C:\COSFIM\WRKSPACE\child.txt");
            Assert.Equal(new[] { "0" }, lines);
            Assert.Equal(bin + "/\nbasin line\r\nsecond\r\n", File.ReadAllText(Path.Combine(drive, "COSFIM", "WRKSPACE", "child.txt")));
        }
    }
}
