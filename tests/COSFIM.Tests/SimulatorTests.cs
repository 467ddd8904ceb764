using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using COSFIM.Provider;
using Xunit;
using static COSFIM.Tests.MainWindowChild;

namespace COSFIM.Tests
{
    /// <summary>
    /// 시뮬레이터를 Program.Main 으로 시작하는 자식 프로그램: 먼저 만든 타이머가 사용자처럼 trainee 로 로그인해 목록에서 시나리오
    /// 0000011 을 받고, 놓친 시각들이 매시 수행된 뒤 본 것(모형이 읽은 MF.DAT, 나래댐 표, 검색의 표와 강우 그래프)을 출력하고,
    /// 의사결정을 한 뒤 서버에 올라간 결과를 출력한다.
    /// </summary>
    public static class SimulatorChild
    {
        private static readonly Queue<Func<bool>> steps = new Queue<Func<bool>>();

        /// <summary>
        /// name 창이 보이면 틱이 끝난 뒤 그 창에서 action 을 한다.
        /// </summary>
        private static void On(string name, Action<Form> action)
        {
            steps.Enqueue(() =>
            {
                Form form = MainWindowChild.Open(name);
                bool shown = form != null && form.Visible;
                if (shown) MainWindowChild.Later(form, () => action(form));
                return shown;
            });
        }

        /// <summary>
        /// 메시지 상자의 문구를 출력하고 answer 로 닫는다.
        /// </summary>
        private static void Box(DialogResult answer)
        {
            On("MessageBoxForm", box =>
            {
                MainWindowChild.Print("box {0}", ((string)Field(box, "msgbox_text")).Replace("\n", " "));
                box.DialogResult = answer;
            });
        }

        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern void _exit(int status);

        public static int Main(string[] commands)
        {
            string bin = Path.GetDirectoryName(Path.GetDirectoryName(typeof(SimulatorChild).Assembly.Location));
            MainWindowChild.ResolveFromBin(bin);
            On("LoginForm", login =>
            {
                ((TextBox)Field(login, "textBox_ID")).Text = "trainee";
                ((TextBox)Field(login, "textBox_PWD")).Text = "trainee";
                ((Button)Field(login, "button_Accept")).PerformClick();
            });
            On("SimulListForm", list =>
            {
                FarPoint.Win.Spread.FpSpread sheet = (FarPoint.Win.Spread.FpSpread)Field(list, "sheet");
                DataTable table = (DataTable)sheet.ActiveSheet.DataSource;
                int row = Enumerable.Range(0, table.Rows.Count).First(r => table.Rows[r][5].ToString() == "0000011");
                // 받기 단추 (5번 칸)
                typeof(FarPoint.Win.Spread.FpSpread).GetMethod("Grid_CellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(sheet, new object[] { null, new DataGridViewCellEventArgs(5, row) });
            });
            Box(DialogResult.No);
            On("TimeScaleForm", scale =>
            {
                COSFIM.Data.River river = ((COSFIM.Data.RiverSet)Field(scale.Tag, "riverSet")).CurrentRiver;
                string[] model = File.ReadAllLines(Path.Combine(COSFIM.Define.ApplicationData, "WRKSPACE", "NRMF.DAT"));
                DataTable dam = river.CurrentData.Period.DataSet.Tables["나래댐"];
                MainWindowChild.Print("current {0:MM-dd HH:mm} model rows={1} last={2} dam rows={3} last={4}={5}", river.CurrentTime.Date, model.Length - 1,
                    model.Last().Substring(0, 11), dam.Rows.Count, dam.Rows[dam.Rows.Count - 1][0], dam.Rows[dam.Rows.Count - 1][1]);
                ToolBar bar = (ToolBar)Field(scale.Tag, "toolBar");
                typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(bar,
                    new object[] { new ToolBarButtonClickEventArgs(bar.Buttons.Cast<ToolBarButton>().First(b => "검색".Equals(b.Tag))) });
            });
            // 검색이 관측소 목록을 채울 때까지
            steps.Enqueue(() => MainWindowChild.Open("SimulDataForm") is Form data && ((ComboBox)Field(data, "comboBox_NameList")).SelectedIndex >= 0);
            On("SimulDataForm", data =>
            {
                ((Button)Field(data, "button_ShowGraph")).PerformClick();
                Steema.TeeChart.Styles.Series rain = ((Steema.TeeChart.TChart)Field(Field(data, "subForm"), "chart")).Series[0];
                MainWindowChild.Print("seen rows={0} rain points={1} last={2:MM-dd HH:mm}",
                    string.Join(",", ((FarPoint.Win.Spread.FpSpread)Field(data, "sheet")).Sheets.Select(sheet => sheet.RowCount)),
                    rain.Count, DateTime.FromOADate(rain.XValues[rain.Count - 1]));
            });
            On("TimeScaleForm", scale => ((Button)Field(scale, "button_DS")).PerformClick());
            Box(DialogResult.Yes);
            Box(DialogResult.OK);
            On("SimulForm", main =>
            {
                DataTable results = ((COSFIM.ControlForm)main).Connector.SingleSelectQuery("select DAMCD, PTIME from DUBIMTRBINFL where USRID = 'trainee'", "결과");
                MainWindowChild.Print("uploaded {0}", string.Join(",", results.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1])));
                // 훈련을 끝내는 주 창 닫기는 이 작업이 아니므로 프로그램을 그대로 두고 끝낸다 (Environment.Exit 은 Mono 가 닫지 않은 창의
                // 종료자에서 죽어 종료 코드가 255 가 된다).
                _exit(0);
            });

            System.Threading.Timer watchdog = new System.Threading.Timer(delegate
            {
                MainWindowChild.Print("timeout at step {0}", steps.Count);
                Environment.Exit(3);
            }, null, 180000, System.Threading.Timeout.Infinite);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                if (steps.Count > 0 && steps.Peek()()) steps.Dequeue();
            };
            timer.Start();
            Assembly.LoadFrom(Path.Combine(bin, "COSFIMSimulator.exe")).GetType("COSFIMSimulator.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            GC.KeepAlive(watchdog);
            return 0;
        }
    }

    /// <summary>
    /// 시뮬레이터(COSFIMSimulator)의 훈련: 모의 11시간 전에 배율 1 로 시작한 시나리오를 받으면 놓친 시각들이 매시 수행되고,
    /// 훈련생이 보는 자료와 모형이 읽는 MF.DAT 는 모의 시각(11시)까지이며, 의사결정이 결과를 올린다.
    /// </summary>
    [Collection("MainWindow")]
    public class SimulatorTests : IClassFixture<WebServiceFixture>
    {
        private readonly WebServiceFixture fixture;

        public SimulatorTests(WebServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void TraineeTakesTheScenarioRunsItsHoursUpToNowOnlyAndUploadsADecision()
        {
            BaseProvider server = fixture.CreateProvider();
            Assert.True(server.Connect());
            Assert.True(server.SingleUpdateQuery("delete from DUBIMTRBINFL where USRID = 'trainee'"));
            Assert.True(server.SingleUpdateQuery("update DUBIMTBINFL set RSTARTDT = ?, RATIO = '1', KEYID = NULL, ENDFLAG = '0' where SEQNO = '0000011'",
                DateTime.Now.AddHours(-11).ToString("yyyyMMddHHmm")));
            string drive = EngineDrive.NewDrive();
            File.Copy(fixture.SystemFolder + "ServerInfo.txt", Path.Combine(drive, "COSFIM", "GUI", "SYSTEMFILE", "ServerInfo.txt"), true);
            // run.sh 처럼 %APPDATA% 를 드라이브 C: 에 (자식에게만)
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", @"C:\Users\trainee\AppData\Roaming");
            string[] lines;
            try
            {
                lines = EngineDrive.Run(typeof(SimulatorChild), drive);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            }
            // 11시 수행의 MF.DAT 는 11시까지, 나래댐 표에는 그 수행이 12시 행을 남겼다 (시나리오의 관측 수위는 88.0227)
            string current = EngineDrive.Line(lines, "current ");
            Assert.StartsWith("current 07-10 11:00 model rows=12 last=07 10 11 00 dam rows=13 last=2024-07-10 12:00=", current);
            Assert.NotEqual("88.0227", current.Split('=').Last());
            // 검색의 표(강우, 수위, 나래댐)와 강우 그래프도 11시까지
            Assert.Equal("seen rows=12,12,12 rain points=12 last=07-10 11:00", EngineDrive.Line(lines, "seen "));
            // 의사결정 한 번에 결과 한 행 (모의 시각 11시 몇 분)
            Assert.StartsWith("uploaded 2002001 2024071011", EngineDrive.Line(lines, "uploaded "));
            Assert.DoesNotContain(",", EngineDrive.Line(lines, "uploaded "));
        }
    }
}
