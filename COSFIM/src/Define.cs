/*
 * Holds fixed absolute folders and files under the C: drive, a per-user application data folder,
 * size limits in bytes, and a helper that builds download addresses under the site's program
 * directory. Every member is static, so callers read them straight from the class without an
 * instance.
 */
using System;
using System.IO;

namespace COSFIM
{
    public class Define
    {
        public const string WRKSPACE_PATH = @"C:\COSFIM\WRKSPACE\";
        public const string InstallerGUID = @"{F011128C-3511-48E1-968C-B3E8F19DC227}";
		public const string COSFIM_URL = @"http://cosfim.example";

        public const string FCOIN_PATH = @"C:\COSFIM\FCO_IN\";
        public const string BLC_PATH = @"C:\COSFIM\blc\";
        public const string ZERO_PATH = @"C:\COSFIM\OUT_ZERO\";
        public const string GUI_PATH = @"C:\COSFIM\GUI\";
        public const string DIAGRAM_PATH = @"C:\COSFIM\GUI\Diagram\";
        public const string SYSTEM_PATH = @"C:\COSFIM\GUI\SYSTEMFILE\";
        public const string EXCEL_PATH = @"C:\COSFIM\GUI\EXCEL\";
        public const string ACCESS_PATH = @"C:\COSFIM\GUI\ACCESS\";
        public const string TEMP_PATH = @"C:\COSFIM\GUI\TEMP\";
        public const string HELP_PATH = @"C:\COSFIM\GUI\Manual\";

        public const string BIN_PATH = @"C:\COSFIM\BIN\";
        /// <summary>
        /// This full path sits inside BIN_PATH but is written out rather than built from it, so
        /// moving the folder means editing both.
        /// </summary>
        public const string MODEL_PATH = @"C:\COSFIM\BIN\cosfim.exe";

        public const string OptZipFILENAME = @"C:\COSFIM\WRKSPACE\opt.zip";
        public const string GraphZipFILENAME = @"C:\COSFIM\WRKSPACE\graph.zip";

        /// <summary>
        /// Static initializers run in textual order, so this must stay above ApplicationDataTemp,
        /// which is built from it.
        /// </summary>
        public static readonly string ApplicationData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TalvaVio");
        public static readonly string ApplicationDataTemp = Path.Combine(ApplicationData, "Temp");

        /// <summary>
        /// 2097152 is 2 × 1048576, so ADDFILELENGTH equals TWO_MB.
        /// </summary>
        public const int ADDFILELENGTH = 2097152;
        public const int ONE_MB = 1048576;
        public const int TWO_MB = 2097152;

        public static string GetModelURL(string fileName)
        {
            // GetModelURL("a.zip") yields COSFIM_URL followed by "/BBS/pds/program/a.zip"; the
            // name is not escaped, and a null name leaves an empty last segment.
            return string.Format("{0}/BBS/pds/program/{1}", COSFIM_URL, fileName);
        }
    }
}
