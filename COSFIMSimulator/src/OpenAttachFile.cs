using System;
using System.Data;
using System.Diagnostics;
using System.IO;

using DRARODOR.Compress;
using COSFIM.Provider;

namespace COSFIMSimulator
{
    /// <summary>
    /// 메시지의 첨부파일을 내려받아 (DUBIMTATTACHBINFL 의 zip) C:\COSFIM\GUI\TEMP 에 풀고 엽니다.
    /// </summary>
    internal class OpenAttachFile
    {
        private const string TEMP_PATH = @"C:\COSFIM\GUI\TEMP\";

        /// <summary>
        /// 첨부파일을 내려받아 열고, 연 파일의 경로를 돌려줍니다 (열 파일이 없으면 null).
        /// </summary>
        public string Start(BaseProvider provider, string fileSeqNo)
        {
            try
            {
                DataTable table = provider.SingleSelectQuery("select FLNM from DUBIMTATTACHBINFL where SEQNO = ?", "attach", fileSeqNo);
                string zip = Path.Combine(TEMP_PATH, "attach.zip");
                provider.AddSenarioFileDownLoad(fileSeqNo, zip);
                ZipWrapper.Extract(zip, TEMP_PATH);

                if (table == null || table.Rows.Count == 0)
                    return null;
                string file = Path.Combine(TEMP_PATH, Path.GetFileName(table.Rows[0]["FLNM"].ToString().Replace('\\', '/')));
                if (!File.Exists(file))
                    return null;
                try
                {
                    Process.Start(file);
                }
                catch (Exception ex)
                {
                    // 셸로 열 수 없으면 메모장으로 연다 (ControlForm.ShowFile 과 같음).
                    Trace.WriteLine(ex.Message, "첨부파일 열기 실패");
                    Process.Start("notepad.exe", "\"" + file + "\"");
                }
                return file;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message, "첨부파일 다운로드 실패");
                return null;
            }
        }
    }
}
