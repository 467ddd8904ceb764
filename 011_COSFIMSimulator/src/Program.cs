using System;
using System.Windows.Forms;

using COSFIMSimulator.Forms;

namespace COSFIMSimulator
{
    /// <summary>
    /// 홍수분석 시뮬레이터 (훈련용)
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 주 창(SimulForm)을 만들면 생성자가 로그인과 시나리오 선택까지 한다. 로그인을 취소하면 창은 이미 닫혀 있다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            SimulForm form = new SimulForm();
            if (!form.IsDisposed)
                Application.Run(form);
        }
    }
}
