using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using DRARODOR.Forms;

namespace COSFIM
{
    /// <summary>
    /// 추적 로그 (System.Diagnostics.Trace 로 쓴 내용) 를 보여 주는 창입니다 (수리모형과 COSFIM 의 로그보기).
    /// 이름공간 COSFIM.Trace 를 만들면 COSFIM.* 안의 "Trace.WriteLine" 이 그 이름공간을 가리키게 되므로 COSFIM 에 둡니다.
    /// COSFIM 어셈블리가 적재될 때 로그를 모으기 시작하므로, 창을 열기 전에 쓴 내용도 보입니다. 창이 열려 있는 동안 새 내용이 이어 붙습니다.
    /// </summary>
    public class COSFIMTraceView : BaseForm
    {
        private TextBox textBox_Log;

        /// <summary>
        /// 추적 로그 창을 만듭니다.
        /// </summary>
        public COSFIMTraceView()
        {
            this.textBox_Log = new TextBox();
            this.SuspendLayout();
            this.textBox_Log.Dock = DockStyle.Fill;
            this.textBox_Log.Multiline = true;
            this.textBox_Log.ReadOnly = true;
            this.textBox_Log.ScrollBars = ScrollBars.Both;
            this.textBox_Log.WordWrap = false;
            this.textBox_Log.Name = "textBox_Log";
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.textBox_Log);
            this.Name = "COSFIMTraceView";
            this.Text = "로그 보기";
            this.ResumeLayout(false);

            this.textBox_Log.Text = Listener.Text;
            Listener.Written += this.Listener_Written;
        }

        /// <summary>
        /// 지금까지 모은 로그를 가져옵니다.
        /// </summary>
        public string LogText
        {
            get { return this.textBox_Log.Text; }
        }

        private void Listener_Written(object sender, EventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
                return;
            this.BeginInvoke(new MethodInvoker(delegate
            {
                if (!this.IsDisposed)
                    this.textBox_Log.Text = Listener.Text;
            }));
        }

        /// <summary>
        /// 창을 닫으면 로그 알림을 끊습니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Listener.Written -= this.Listener_Written;
            base.Dispose(disposing);
        }

        /// <summary>
        /// 어셈블리가 적재될 때 로그 수집기를 붙입니다.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Install()
        {
            System.Diagnostics.Trace.Listeners.Add(Listener.Instance);
        }

        /// <summary>
        /// 추적 내용을 모아 두는 수집기입니다.
        /// </summary>
        private sealed class Listener : TraceListener
        {
            public static readonly Listener Instance = new Listener();
            private static readonly StringBuilder log = new StringBuilder();

            public static event EventHandler Written;

            public static string Text
            {
                get { lock (log) return log.ToString(); }
            }

            public override void Write(string message)
            {
                lock (log)
                    log.Append(message);
                EventHandler handler = Written;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }

            public override void WriteLine(string message)
            {
                this.Write(message + Environment.NewLine);
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// 어셈블리 적재 때 실행할 메서드를 표시합니다 (.NET Framework 4.8 에는 없는 C# 9 특성).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
