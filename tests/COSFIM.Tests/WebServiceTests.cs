/*
 * Integration tests run WebServiceProvider against a stub web service backed by MariaDB. One
 * shared fixture probes the service's TCP port and runs start.sh only when nothing answers. It
 * then writes a binary-serialized ServerInfo.txt naming that server into a temp folder. Each test
 * builds a fresh provider through reflection, pointed at that folder, connects it, and checks
 * login, hydrological reads, SQL update and select, and BLC file upload and download. All tests
 * share one database, so they write GUID-derived names and values that differ on every run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;

using COSFIM.Provider;
using DRARODOR.Data;
using Xunit;

namespace COSFIM.Tests
{
    using Process = System.Diagnostics.Process;

    /// <summary>
    /// 웹서비스 대역 서버(stubs/WebService, MariaDB)를 찾거나 start.sh 로 띄웁니다.
    /// 서버 주소는 환경 변수 COSFIM_WS_SERVICEIP (start.sh 가 출력), 없으면 127.0.0.1:18080 입니다.
    /// </summary>
    public class WebServiceFixture
    {
        public readonly string ServiceIP = Environment.GetEnvironmentVariable("COSFIM_WS_SERVICEIP") ?? "127.0.0.1:18080";

        /// <summary>
        /// 이 서버를 1번 항목으로 가진 ServerInfo.txt 가 있는 폴더 (끝에 '/')
        /// </summary>
        public readonly string SystemFolder;

        public WebServiceFixture()
        {
            // A server that already accepts connections is reused as is; the script runs only when
            // the probe fails.
            if (!Listening())
            {
                ProcessStartInfo info = new ProcessStartInfo("bash", "\"" + Path.Combine(TestPaths.Root, "stubs", "WebService", "start.sh") + "\"");
                info.UseShellExecute = false;
                info.RedirectStandardOutput = true;
                info.RedirectStandardError = true;

                using (Process process = Process.Start(info))
                {
                    // Stderr is drained asynchronously while stdout is read to the end, so neither
                    // pipe can fill up and stall the script; the captured stderr goes into the
                    // failure message.
                    var error = process.StandardError.ReadToEndAsync();
                    process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    // A failure here fails construction of the fixture, and with it every test in
                    // WebServiceTests.
                    Assert.True(process.ExitCode == 0, "start.sh failed: " + error.Result);
                }
            }

            // The probe runs again, because a zero exit code alone does not show that the port is
            // open yet.
            Assert.True(Listening(), "no web service at " + ServiceIP);

            // 프로그램이 읽는 형식 그대로 (DataSourceList 의 BinaryFormatter 직렬화)
            SystemFolder = TestPaths.NewTempFolder() + "/";
            DataSourceList list = new DataSourceList();
            // Both entries hold identical values, so either entry points at the stub server.
            list.Add(new DataSource("COSFIM", "cosfim", ServiceIP, string.Empty));
            list.Add(new DataSource("COSFIM", "cosfim", ServiceIP, string.Empty));
            // The file name and binary format are exactly what the provider reads from the folder
            // passed to its constructor.
            new DRARODOR.Serialization(DRARODOR.Serialization.SerializationType.Binary).Serialize(SystemFolder + "ServerInfo.txt", list);
        }

        private bool Listening()
        {
            // Only the part before the first ':' is used as the host, and only the part after it
            // as the port.
            string[] parts = ServiceIP.Split(':');

            try
            {
                // Disposing the client closes the probe connection at once; only a SocketException
                // is mapped to false.
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(parts[0], parts.Length > 1 ? int.Parse(parts[1]) : 80);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// ProviderFactory 처럼 WebServiceProvider 를 만들되, ServerInfo.txt 를 지정된 폴더에서 읽게 합니다.
        /// </summary>
        public BaseProvider CreateProvider(string folder = null)
        {
            // The lookup passes true, so a missing type throws instead of returning null. The
            // instance is made through the constructor that takes the folder string.
            Type type = typeof(BaseProvider).Assembly.GetType("COSFIM.Provider.WebServiceProvider", true);

            try
            {
                return (BaseProvider)Activator.CreateInstance(type, new object[] { folder ?? SystemFolder });
            }
            catch (TargetInvocationException ex)
            {
                // The reflection wrapper is removed, so tests see the exception the provider's
                // constructor actually threw.
                throw ex.InnerException;
            }
        }
    }

    /// <summary>
    /// 웹서비스 대역 서버를 통한 WebServiceProvider 의 연결, 로그인, 조회, 갱신, 파일 올리기/내려받기.
    /// </summary>
    public class WebServiceTests : IClassFixture<WebServiceFixture>
    {
        /// <summary>
        /// xUnit builds this fixture once and hands the same instance to every test in the class.
        /// </summary>
        private readonly WebServiceFixture fixture;

        public WebServiceTests(WebServiceFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Each call opens a separate provider and connection, so the several logins in one test do
        /// not share state.
        /// </summary>
        private BaseProvider Connected()
        {
            BaseProvider provider = fixture.CreateProvider();
            Assert.True(provider.Connect());
            Assert.True(provider.IsConnect);
            return provider;
        }

        [Fact]
        public void LoginAsShippedUsers()
        {
            BaseProvider admin = Connected();
            // The enum member name Sucess is used as it is declared.
            Assert.Equal(LoginCheck.Sucess, admin.Login("admin", "admin"));
            Assert.Equal("관리자", admin.Name);
            Assert.Equal("본사", admin.ORG);
            Assert.Equal("처장", admin.JBNM);
            Assert.Equal(Power.Administrator, admin.Power);

            BaseProvider normal = Connected();
            Assert.Equal(LoginCheck.Sucess, normal.Login("normal", "normal"));
            Assert.Equal(Power.Normal, normal.Power);
            // The normal user holds 1000000 and 2001001 but not 2002001. These codes match the
            // hydro and dam codes used in the later tests.
            Assert.True(normal.IsContainPower("1000000"));
            Assert.True(normal.IsContainPower("2001001"));
            Assert.False(normal.IsContainPower("2002001"));

            BaseProvider master = Connected();
            Assert.Equal(LoginCheck.Sucess, master.Login("master", "master"));
            Assert.Equal(Power.Master, master.Power);

            BaseProvider subNormal = Connected();
            Assert.Equal(LoginCheck.Sucess, subNormal.Login("subnormal", "subnormal"));
            Assert.Equal(Power.SubNormal, subNormal.Power);
        }

        [Fact]
        public void HydroLoadDataReadsRainWaterLevelAndDams()
        {
            BaseProvider provider = Connected();
            List<List<string[]>> codes = new List<List<string[]>>
            {
                new List<string[]> { new[] { "3001001", "가람" }, new[] { "3002001", "나래" } },
                new List<string[]> { new[] { "4001001", "가람교" } },
                new List<string[]> { new[] { "2001001", "가람댐" }, new[] { "2002001", "나래댐" } },
            };

            // The window runs from 22:00 to 04:00 the next day at a 60-minute step. That makes 7
            // inclusive rows (22, 23, 00, 01, 02, 03, 04), so row 2 is 2024-07-02 00:00.
            DataSet hourly = provider.HydroLoadData(new SimpleDateTime(2024, 7, 1, 22, 0), new SimpleDateTime(2024, 7, 2, 4, 0), 60, codes, "GR");

            // The result holds the rain table and the water-level table first, followed by one
            // table per dam, named after the dam.
            Assert.Equal(new[] { "강우관측소", "수위관측소", "가람댐", "나래댐" }, hourly.Tables.Cast<DataTable>().Select(t => t.TableName));
            DataTable rain = hourly.Tables["강우관측소"];
            Assert.Equal(7, rain.Rows.Count);
            Assert.Equal("2024-07-02 00:00", rain.Rows[2]["월일시분"]);
            Assert.Equal(9.0, Convert.ToDouble(rain.Rows[2]["가람"]));
            Assert.Equal(7.2, Convert.ToDouble(rain.Rows[2]["나래"]), 6);
            Assert.Equal(3.27, Convert.ToDouble(hourly.Tables["수위관측소"].Rows[2]["가람교"]), 6);
            DataTable dam = hourly.Tables["가람댐"];
            // Each dam table has a fixed set of columns, whatever the other station columns are.
            Assert.Equal(new[] { "월일시분", "댐수위", "발전_월류", "수문_가동보" }, dam.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(125.0, Convert.ToDouble(dam.Rows[0]["발전_월류"]));

            // A 1440-minute step gives one row per day, here 7/1 and 7/2. The assertions show each
            // daily row labelled 12:00.
            DataSet daily = provider.HydroLoadData(new SimpleDateTime(2024, 7, 1, 0, 0), new SimpleDateTime(2024, 7, 2, 0, 0), 1440, codes, "GR");
            Assert.Equal(2, daily.Tables["강우관측소"].Rows.Count);
            Assert.Equal("2024-07-02 12:00", daily.Tables["강우관측소"].Rows[1]["월일시분"]);
            Assert.Equal(193.5, Convert.ToDouble(daily.Tables["강우관측소"].Rows[1]["가람"]), 6);
        }

        [Fact]
        public void ExecCommandUpdateIsReadBack()
        {
            BaseProvider provider = Connected();
            // A fresh six-character suffix makes the value differ on every run, so the read-back
            // cannot match leftover data.
            string dept = "수문팀" + Guid.NewGuid().ToString("N").Substring(0, 6);

            Assert.True(provider.SingleUpdateQuery("update DUBUSRIF set DEPT = '" + dept + "' where USRID = 'subnormal'"));
            DataTable table = provider.SingleSelectQuery("select USRID, DEPT from DUBUSRIF where USRID = 'subnormal'", "사용자");

            Assert.Equal("사용자", table.TableName);
            Assert.Equal(dept, table.Rows[0]["DEPT"]);
            // A failing statement is reported as false, not as an exception.
            Assert.False(provider.SingleUpdateQuery("update NO_SUCH_TABLE set X = 1"));
        }

        [Fact]
        public void FileUpLoadThenDownLoadGivesTheSameBytes()
        {
            BaseProvider provider = Connected();
            Assert.Equal(LoginCheck.Sucess, provider.Login("admin", "admin"));
            string folder = TestPaths.NewTempFolder();
            // Eight upper-cased hex characters keep the name unique per run while keeping the
            // MF.BLC ending.
            string name = "T" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant() + "MF.BLC";
            byte[] bytes = new byte[100000];
            // A fixed seed makes the 100000 bytes reproducible; the byte comparison later checks
            // them all.
            new Random(11).NextBytes(bytes);
            File.WriteAllBytes(Path.Combine(folder, name), bytes);

            BlcFileData data = new BlcFileData(Path.Combine(folder, name), new SimpleDateTime(2024, 7, 1, 0, 0));
            data.SYSFLTYPE = "00";
            data.HYDCD = "1000000";
            data.DAMCD = "2001001";
            data.HISTORY = "시험";
            provider.BlcFileUpload(data);

            // The lookup date 2024-07-02 00:00 falls after the apply date 2024-07-01 00:00, so
            // this upload qualifies.
            DataTable found = provider.GetBLCTable("202407020000", name);
            Assert.Equal(1, found.Rows.Count);
            string downloaded = Path.Combine(folder, "down.blc");

            // The download returns the stored file name and writes the content to the given path.
            Assert.Equal(name, provider.BlcFileDownLoad(found.Rows[0]["SEQNO"].ToString(), downloaded));
            Assert.Equal(bytes, File.ReadAllBytes(downloaded));
        }

        [Fact]
        public void GetBLCTableTakesTheLatestVersionAppliedBeforeTheDate()
        {
            BaseProvider provider = Connected();
            Assert.Equal(LoginCheck.Sucess, provider.Login("admin", "admin"));
            string folder = TestPaths.NewTempFolder();
            string name = "V" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant() + ".SPEC";
            string path = Path.Combine(folder, name);

            // 나중 버전을 먼저 올려 저장 순서가 적용 일시 순서와 다르게 합니다.
            foreach (int day in new[] { 15, 1, 20 })
            {
                // The same path is rewritten for each version, and its text names the day, so a
                // download shows which version was chosen.
                File.WriteAllText(path, "version " + day);
                BlcFileData data = new BlcFileData(path, new SimpleDateTime(2024, 6, day, 0, 0));
                data.SYSFLTYPE = "02";
                data.HYDCD = "9999";
                data.DAMCD = "9999";
                provider.BlcFileUpload(data);
            }

            // For 06-18, versions 06-01 and 06-15 both apply and the later one wins, even though
            // 15 was uploaded before 1.
            Assert.Equal("202406150000", provider.GetBLCTable("202406180000", name).Rows[0]["applydt"]);
            Assert.Equal("202406010000", provider.GetBLCTable("202406100000", name).Rows[0]["applydt"]);
            // A date before every apply date yields an empty table, not an error.
            Assert.Equal(0, provider.GetBLCTable("202405310000", name).Rows.Count);

            // For 06-25, all three versions apply and day 20 is the latest.
            string seqNo = provider.GetBLCTable("202406250000", name).Rows[0]["SEQNO"].ToString();
            provider.BlcFileDownLoad(seqNo, Path.Combine(folder, "latest.spec"));
            Assert.Equal("version 20", File.ReadAllText(Path.Combine(folder, "latest.spec")));
        }
    }
}
