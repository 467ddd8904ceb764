/*
 * Exposes a text file's encoding, its settable full path and its name.
 */
using System.Text;

namespace DRARODOR
{
    /// <summary>
    /// 스트림 인터페이스
    /// </summary>
    public interface IStream
    {
        Encoding Encoding { get; set; }
        string FilePath { get; set; }
        string FileName { get; }
    }
}
