// Stand-in for the COSFIM web service host (COSFIMWebService/Provider.asmx on IIS): the command
// line that starts the SOAP server on 127.0.0.1, writes ServerInfo.txt and loads files into DUBSYSBINFL.
using System;
using System.IO;

using MySqlConnector;

namespace DRARODOR.WebServices
{
    #region 클래스 이름 : Program
    /// <summary>
    /// COSFIMWebService 의 시작점입니다.
    ///   COSFIMWebService.exe PORT [연결문자열]                       서버 시작 (127.0.0.1:PORT)
    ///   COSFIMWebService.exe --serverinfo 파일 주소                   ServerInfo.txt 쓰기 (주소 예: 127.0.0.1:18080)
    ///   COSFIMWebService.exe --load-files 폴더 [연결문자열]           폴더의 파일을 DUBSYSBINFL 에 넣기
    /// 연결문자열을 주지 않으면 환경 변수 COSFIM_DB_CONNECTION, 그것도 없으면 DefaultConnection 을 씁니다.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// 기본 MariaDB 연결 문자열 (start.sh 의 기본값과 같음)
        /// </summary>
        public const string DefaultConnection = "Server=127.0.0.1;Port=13306;User ID=root;Database=cosfim";

        public static int Main(string[] args)
        {
            try
            {
                if (args.Length >= 3 && args[0] == "--serverinfo")
                {
                    ServerInfoWriter.Write(args[1], args[2]);
                    return 0;
                }

                if (args.Length >= 2 && args[0] == "--load-files")
                {
                    LoadFiles(args[1], Connection(args, 2));
                    return 0;
                }

                int port;
                if (args.Length >= 1 && int.TryParse(args[0], out port))
                {
                    Console.WriteLine("COSFIMWebService: http://127.0.0.1:{0}/COSFIMWebService/Provider.asmx", port);
                    new SoapServer(port, new ProviderService(Connection(args, 1))).Run();
                    return 0;
                }

                Console.Error.WriteLine("usage: COSFIMWebService.exe PORT [connection] | --serverinfo FILE HOST:PORT | --load-files FOLDER [connection]");
                return 2;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }

        private static string Connection(string[] args, int index)
        {
            if (args.Length > index)
                return args[index];

            return Environment.GetEnvironmentVariable("COSFIM_DB_CONNECTION") ?? DefaultConnection;
        }

        #region 메서드 : LoadFiles(string folder, string connectionString)
        /// <summary>
        /// 폴더의 파일을 시스템 파일 테이블(DUBSYSBINFL)에 넣습니다. 파일 이름이 FLNM 이 되고,
        /// 적용 일시(APPLYDT)는 200001010000 이므로 그 뒤의 어느 날짜로 찾아도 이 파일이 나옵니다.
        /// BLC 파일은 SYSFLTYPE '00', 그 밖(SPEC 등)은 '02'(기타) 이며 HYDCD, DAMCD 는 '9999' 입니다
        /// (COSFIMForms BLCMgrForm 의 '기타' 와 같음).
        /// </summary>
        /// <param name="folder">파일이 있는 폴더</param>
        /// <param name="connectionString">MariaDB 연결 문자열</param>
        private static void LoadFiles(string folder, string connectionString)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            {
                connection.Open();

                foreach (string path in Directory.GetFiles(folder))
                {
                    byte[] data = File.ReadAllBytes(path);
                    string name = Path.GetFileName(path);
                    string type = name.EndsWith(".BLC", StringComparison.OrdinalIgnoreCase) ? "00" : "02";

                    using (MySqlCommand command = new MySqlCommand(
                        "insert into DUBSYSBINFL(SEQNO, SYSFLTYPE, HYDCD, DAMCD, APPLYDT, HISTORY, REGDT, FLSIZE, FLNM, FLBIN, USRID) " +
                        "select lpad(coalesce(max(cast(SEQNO as unsigned)), 0) + 1, 10, '0'), @type, '9999', '9999', '200001010000', @history, @regdt, @size, @name, @data, 'admin' from DUBSYSBINFL",
                        connection))
                    {
                        command.Parameters.AddWithValue("@type", type);
                        command.Parameters.AddWithValue("@history", "배포 파일");
                        command.Parameters.AddWithValue("@regdt", DateTime.Now.ToString("yyyyMMddHHmm"));
                        command.Parameters.AddWithValue("@size", data.Length);
                        command.Parameters.AddWithValue("@name", name);
                        command.Parameters.AddWithValue("@data", data);
                        command.ExecuteNonQuery();
                    }

                    Console.WriteLine("DUBSYSBINFL: " + name);
                }
            }
        }
        #endregion
    }
    #endregion
}
