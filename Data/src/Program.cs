using System;
using System.Windows.Forms;

/// <summary>
/// Hec-2 단면 -> FLDWAV 단면 변환기의 시작점입니다.
/// </summary>
static class Program
{
    /// <summary>
    /// Form1 을 만들어 실행합니다.
    /// </summary>
    [STAThread]
    static void Main()
    {
        Application.Run(new Form1());
    }
}
