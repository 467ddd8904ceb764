/*
 * Makes a button repeat its click while held: a press starts a background thread that waits 500 ms
 * and then clicks every 100 ms until release clears the shared isInfinity flag.
 */
using System.Threading;
using System.Windows.Forms;

namespace COSFIMSimulator.Core
{
    class FireButton : Button
    {
        private bool isInfinity = true;
        private Thread downThread;


        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            downThread = new Thread(OnThread);
            downThread.IsBackground = true;
            isInfinity = true;
            downThread.Start();
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);

            isInfinity = false;
            Application.DoEvents();
        }

        private void OnThread()
        {
            lock (this)
            {
                Thread.Sleep(500);
                MethodInvoker method = null;
                while (isInfinity)
                {
                    Thread.Sleep(100);
                    if (method == null)
                        method = delegate()
                        {
                            this.PerformClick();
                        };
                    // Invoke runs the click on the thread that owns the control, because
                    // PerformClick raises Click on it.
                    Invoke(method);
                }
            }
        }
    }
}
