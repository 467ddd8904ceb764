using System;
using System.Windows.Forms;

namespace FLDWAV
{
    /// <summary>
    /// 수리모형 단독 실행 프로그램
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 수리모형 창(ControlForm)을 로그인과 함께 만들어 실행한다. 명령줄의 첫 인자 "아이디/암호" 로 로그인하고,
        /// 없으면 로그인 창을 보인다. 로그인을 취소하면 창은 이미 닫혀 있다.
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
