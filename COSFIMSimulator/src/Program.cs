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
            // 훈련이 끝나면 (scaleForm_Disposed) 주 창은 Dispose 된다. 바로 뒤의 Application.DoEvents (TimeScaleForm.ShowHackForm)
            // 가 Mono 에서는 종료 메시지를 먹으므로, 주 창 없이 루프를 돌리고 잠시 뒤 타이머에서 끝낸다.
            form.Disposed += delegate
            {
                Timer quit = new Timer { Interval = 100 };
                quit.Tick += delegate { quit.Dispose(); Application.ExitThread(); };
                quit.Start();
            };
            if (!form.IsDisposed)
            {
                form.Show();
                Application.Run();
            }
        }
    }
}
