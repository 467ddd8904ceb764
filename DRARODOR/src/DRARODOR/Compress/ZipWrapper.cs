using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;

namespace DRARODOR.Compress
{
    /// <summary>
    /// zip 파일의 압축과 압축 해제
    /// </summary>
    public static class ZipWrapper
    {
        /// <summary>
        /// zip 파일의 모든 항목을 폴더에 푼다. 같은 이름의 파일은 덮어쓴다.
        /// </summary>
        /// <param name="zipFile">zip 파일 경로</param>
        /// <param name="folder">풀 폴더 (없으면 만든다)</param>
        public static void Extract(string zipFile, string folder)
        {
            using (ZipArchive archive = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string target = Path.Combine(folder, entry.FullName);
                    string directory = Path.GetDirectoryName(target);
                    if (!string.IsNullOrEmpty(directory))
                        Directory.CreateDirectory(directory);

                    // 이름이 '/' 로 끝나는 항목은 폴더이다.
                    if (entry.Name.Length == 0)
                        continue;

                    entry.ExtractToFile(target, true);
                }
            }
        }

        /// <summary>
        /// 파일들을 파일 이름만으로 zip 파일 하나에 담는다. 있던 zip 파일은 새로 만든다.
        /// </summary>
        /// <param name="files">담을 파일 경로들</param>
        /// <param name="zipFile">만들 zip 파일 경로</param>
        /// <returns>모두 담았으면 true, 파일이 없거나 쓰지 못하면 false</returns>
        public static bool Compress(string[] files, string zipFile)
        {
            try
            {
                using (FileStream stream = new FileStream(zipFile, FileMode.Create))
                using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create))
                {
                    foreach (string file in files)
                    {
                        // Windows 경로(C:\...)도 파일 이름만 남긴다.
                        archive.CreateEntryFromFile(file, Path.GetFileName(file.Replace('\\', '/')));
                    }
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.Message, "ZipWrapper - Compress");
                return false;
            }
        }
    }
}
