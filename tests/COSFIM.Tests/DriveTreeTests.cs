/*
 * Checks, through the child process run by EngineDrive, how project code reads and writes the
 * installation tree as C:\ paths. Each test copies a fresh drive, runs a command list in
 * EngineChild and matches the lines it prints.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace COSFIM.Tests
{
    /// <summary>
    /// 프로젝트 코드가 설치 트리(COSFIM/drive/COSFIM, C:\COSFIM 에 놓임)를 C:\ 경로로 읽고 쓰는 일을
    /// 드라이브 대체본 아래 자식 프로세스(<see cref="EngineDrive"/>)로 본다.
    /// </summary>
    public class DriveTreeTests
    {
        /// <summary>
        /// Builds a path inside the repository tree itself rather than the copied drive, so shipped
        /// files serve as reference data.
        /// </summary>
        private static string TreeFile(params string[] parts)
        {
            return Path.Combine(new[] { EngineDrive.Tree }.Concat(parts).ToArray());
        }

        [Fact]
        public void RiverSetReadsTheShippedRiverFromDriveC()
        {
            // Exactly four lines: the river header, one line per dam, then the downstream data,
            // which EngineChild prints last.
            string[] lines = EngineDrive.Run(EngineDrive.NewDrive(), "river");
            Assert.Equal(new[]
            {
                "river 시범강 SH dams=2",
                "data GR 가람댐 ws=1001 sub=2 ch=1 rf=가람,나래 wl=가람교 dam=가람댐",
                "data NR 나래댐 ws=1002 sub=1 ch=0 rf=나래 wl= dam=나래댐",
            }, lines.Take(3).ToArray());
            Assert.Equal("data SH 하류 ws=1000 sub=2 ch=2 rf=시범 wl=시범교 dam=다솜보,라온보", lines[3]);
            Assert.Equal(4, lines.Length);
        }

        [Theory]
        [InlineData("SINGL", "0", "GR")]
        [InlineData("INDEP", "0", "GR,NR,SH")]
        public void ProcessWriterOptionFilesReadBackEqual(string mode, string index, string codes)
        {
            string drive = EngineDrive.NewDrive();
            string[] lines = EngineDrive.Run(drive, "river", "setup", mode, index, "write");
            Assert.Equal("NDAM.OPT True", EngineDrive.Line(lines, "NDAM.OPT"));
            foreach (string code in codes.Split(','))
            {
                Assert.Equal(code + "MF.OPT True", EngineDrive.Line(lines, code + "MF.OPT"));
                // The C:\COSFIM\WRKSPACE path written in the child must land in the copied drive's
                // WRKSPACE folder.
                Assert.True(File.Exists(Path.Combine(drive, "COSFIM", "WRKSPACE", code + "MF.OPT")), code);
            }
        }

        [Fact]
        public void InputSaveReplaysTheShippedObservationsOffline()
        {
            string drive = EngineDrive.NewDrive();
            // Each replay compares a written MF.DAT against the shipped copy in the repository
            // tree, given as the path followed by its file code.
            string[] lines = EngineDrive.Run(drive, "river", "setup", "INDEP", "0", "write", "inputs",
                "replay", TreeFile("WRKSPACE", "GRMF.DAT"), "GR", "replay", TreeFile("WRKSPACE", "SHMF.DAT"), "SH");
            Assert.Equal("inputs done", EngineDrive.Line(lines, "inputs"));
            // 시작부터 현재(24시간 뒤)까지 25 줄이 실린 자료 그대로
            Assert.StartsWith("replay GR True rows=25", EngineDrive.Line(lines, "replay GR"));
            Assert.StartsWith("replay SH True rows=25", EngineDrive.Line(lines, "replay SH"));
            // FW.TID and MF.DAM only have to exist, in either the working folder or WRKSPACE.
            Assert.Equal("written GRFW.TID True", EngineDrive.Line(lines, "written GRFW.TID"));
            Assert.Equal("written SHMF.DAM True", EngineDrive.Line(lines, "written SHMF.DAM"));
        }
    }
}
