using System;
using System.Diagnostics;

namespace COSFIM
{
    /// <summary>
    /// 실행 파일의 버전을 읽습니다.
    /// </summary>
    public static class VersionHelper
    {
        /// <summary>
        /// 실행 파일에 기록된 파일 버전을 돌려줍니다.
        /// </summary>
        /// <param name="exePath">실행 파일 경로</param>
        /// <returns>파일 버전 (주.부.빌드.수정)</returns>
        public static Version GetVersion(string exePath)
        {
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(exePath);
            return new Version(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);
        }
    }
}
