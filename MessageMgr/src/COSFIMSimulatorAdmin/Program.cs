using System;
using System.Windows.Forms;

namespace COSFIMSimulatorAdmin
{
    /// <summary>
    /// 홍수분석 시뮬레이터 관리자 프로그램
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 관리자 주 창(ControlForm)을 만들어 로그인한 뒤 실행한다. 로그인을 취소하면 창은 이미 닫혀 있다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            ControlForm form = new ControlForm();
            if (!form.IsDisposed)
                Application.Run(form);
        }
    }
}
