using System;
using System.IO;
using System.Linq;
using Draw.Core;
using DrawIO;
using NPOI.HSSF.UserModel;
using Xunit;

namespace COSFIM.Tests
{
    /// <summary>
    /// 프로그램이 읽는 설치 트리(002_COSFIM/drive/COSFIM, C:\COSFIM 에 놓임)를 검사한다. 파일 모양은 직접,
    /// 프로젝트 코드가 C:\ 경로로 읽는 일은 드라이브 대체본 아래 자식 프로세스(<see cref="EngineDrive"/>)로 본다.
    /// </summary>
    public class DriveTreeTests
    {
        private static string TreeFile(params string[] parts)
        {
            return Path.Combine(new[] { EngineDrive.Tree }.Concat(parts).ToArray());
        }

        [Fact]
        public void HoldsTheFilesTheProgramReadsAndStaysSmall()
        {
            string[] files =
            {
                "GUI/BASIN.SPEC", "GUI/DAM.SPEC", "GUI/RORDAM.SPEC", "GUI/RADAR.SPEC", "GUI/SUBBASIN.SPEC", "GUI/WLOBS.SPEC",
                "GUI/WLCONST_U.SPEC", "GUI/WLCONST_L.SPEC", "GUI/SYSTEMFILE/Login.txt", "GUI/SYSTEMFILE/ServerInfo.txt", "GUI/Manual/Version", "GUI/Manual/Read Me.txt",
                "GUI/EXCEL/출력양식.xls", "GUI/Diagram/GR.doml", "GUI/Diagram/NR.doml", "GUI/Diagram/SH.doml",
                "GUI/Map/GR.png", "GUI/Map/NR.png", "GUI/Map/SH.png", "blc/GRMF.BLC", "blc/NRMF.BLC", "blc/SHMF.BLC",
                "WRKSPACE/GRMF.DAT", "WRKSPACE/NRMF.DAT", "WRKSPACE/SHMF.DAT", "WRKSPACE/SHMF.DAM"
            };
            foreach (string file in files)
                Assert.True(File.Exists(TreeFile(file.Split('/'))), file);
            long size = Directory.GetFiles(EngineDrive.Tree, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length);
            Assert.True(size < 100 * 1024, size.ToString());

            DRARODOR.Configuration.TextConfigManager login = new DRARODOR.Configuration.TextConfigManager();
            login.Read(TreeFile("GUI", "SYSTEMFILE", "Login.txt"));
            Assert.Equal("Guest", login["ID"]);
            Assert.Equal("2", login["ServerIndex"]);
            Assert.True(bool.Parse(login["IsSaved"]));
        }

        [Fact]
        public void DiagramsNameTheRiversDamsStationsAndReaches()
        {
            DrawObjectCollection gr = new DrawReader(TreeFile("GUI", "Diagram", "GR.doml")).Read();
            Assert.Equal(new[] { "Draw.Other.SmallBasin:1", "Draw.Other.SmallBasin:2", "Draw.Other.Channel:1", "Draw.Other.OBSWL:가람교", "Draw.Other.ReservoirDam:가람댐" },
                gr.Cast<DrawObject>().Select(o => o.TypeName + ":" + o.Name).ToArray());
            DrawObjectCollection sh = new DrawReader(TreeFile("GUI", "Diagram", "SH.doml")).Read();
            string[] names = sh.Cast<DrawObject>().Select(o => o.TypeName + ":" + o.Name).ToArray();
            Assert.Contains("Draw.Other.DelayDam:C1 다솜보", names);
            Assert.Contains("Draw.Other.DelayDam:C2 라온보", names);
            Assert.Contains("Draw.Other.Channel:C2", names);
            Assert.Contains("Draw.Other.OBSWL:시범교", names);
            Assert.Contains("Draw.Other.ReservoirDam:나래댐", names);
        }

        [Fact]
        public void ExcelTemplateHasTheSheetsTheExportCopies()
        {
            using (FileStream stream = File.OpenRead(TreeFile("GUI", "EXCEL", "출력양식.xls")))
            {
                HSSFWorkbook book = new HSSFWorkbook(stream);
                Assert.Equal(new[] { "댐유역_댐최종", "수위국최종", "댐하류_댐최종", "평가결과" },
                    Enumerable.Range(0, book.NumberOfSheets).Select(i => book.GetSheetName(i)).ToArray());
            }
        }

        [Fact]
        public void RiverSetReadsTheShippedRiverFromDriveC()
        {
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
                Assert.True(File.Exists(Path.Combine(drive, "COSFIM", "WRKSPACE", code + "MF.OPT")), code);
            }
        }

        [Fact]
        public void InputSaveReplaysTheShippedObservationsOffline()
        {
            string drive = EngineDrive.NewDrive();
            string[] lines = EngineDrive.Run(drive, "river", "setup", "INDEP", "0", "write", "inputs",
                "replay", TreeFile("WRKSPACE", "GRMF.DAT"), "GR", "replay", TreeFile("WRKSPACE", "SHMF.DAT"), "SH");
            Assert.Equal("inputs done", EngineDrive.Line(lines, "inputs"));
            // 시작부터 현재(24시간 뒤)까지 25 줄이 실린 자료 그대로
            Assert.StartsWith("replay GR True rows=25", EngineDrive.Line(lines, "replay GR"));
            Assert.StartsWith("replay SH True rows=25", EngineDrive.Line(lines, "replay SH"));
            Assert.Equal("written GRFW.TID True", EngineDrive.Line(lines, "written GRFW.TID"));
            Assert.Equal("written SHMF.DAM True", EngineDrive.Line(lines, "written SHMF.DAM"));
        }
    }
}
