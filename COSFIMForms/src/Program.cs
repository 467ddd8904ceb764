using System;
using System.Windows.Forms;

namespace COSFIM
{
    /// <summary>
    /// COSFIM 주 프로그램
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 주 창(ControlForm)을 만들어 로그인한 뒤 실행한다. 로그인을 취소하면 창은 이미 닫혀 있다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            ControlForm form = new ControlForm(true);
            if (!form.IsDisposed)
                Application.Run(form);
        }
    }
}
