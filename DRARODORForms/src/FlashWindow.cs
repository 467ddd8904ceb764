/*
 * Snaps the window to the edges of the screen's working area while it is being moved, and can
 * flash or stop flashing its caption and taskbar button through FlashWindowEx. WndProc catches
 * WM_WINDOWPOSCHANGING and reads the proposed WINDOWPOS from lParam. When x or y lies within
 * snapOffset pixels of an edge, it moves that coordinate onto the edge, then writes the struct
 * back before default processing continues. Activating the window calls Flash(false), which stops
 * any flashing.
 */
namespace DRARODOR.Forms
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class FlashWindow : Form
    {
        // Fields
        private const int FLASHW_STOP = 0;
        private const int FLASHW_ALL = 3;
        /// <summary>
        /// Snap tolerance in pixels on each side of an edge: with a working area starting at X = 0,
        /// a proposed x of 12 snaps to 0, while 20 is left alone.
        /// </summary>
        private const int snapOffset = 15;
        private System.ComponentModel.IContainer components;

        // Methods
        public FlashWindow()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FlashWindow";
        }

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        private void Flash(bool flashed)
        {
            FLASHWINFO flashInfo = new FLASHWINFO();
            // FlashWindowEx requires cbSize to hold the marshalled size of the struct.
            flashInfo.cbSize = Marshal.SizeOf(typeof(FLASHWINFO));
            flashInfo.hwnd = base.Handle;
            // 3 flashes both caption and taskbar button; 0 stops flashing.
            flashInfo.dwFlags = flashed ? 3 : 0;
            // Flashes up to 10 times, 500 ms apart.
            flashInfo.uCount = 10;
            flashInfo.dwTimeout = 500;
            FlashWindowEx(ref flashInfo);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            this.Flash(false);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        protected override void WndProc(ref Message m)
        {
            // 0x46 is WM_WINDOWPOSCHANGING, sent before a move or resize takes effect, so changes
            // to the struct alter where the window lands.
            if (m.Msg == 0x46)
            {
                WINDOWPOS windowpos = (WINDOWPOS)Marshal.PtrToStructure(m.LParam, typeof(WINDOWPOS));
                // Snapping is skipped entirely when either proposed coordinate is exactly 0.
                if ((windowpos.y != 0) && (windowpos.x != 0))
                {
                    Rectangle rectangle = base.RectangleToScreen(base.ClientRectangle);
                    // Estimates the outer window size from the client size plus one frame border,
                    // and for height also the caption.
                    rectangle.Width = (rectangle.Width + SystemInformation.FrameBorderSize.Width) + 0;
                    rectangle.Height = ((rectangle.Height + SystemInformation.FrameBorderSize.Height) + SystemInformation.CaptionHeight) + 0;
                    Rectangle workingArea = Screen.GetWorkingArea(rectangle);
                    if ((windowpos.x >= (workingArea.X - snapOffset)) && (windowpos.x <= (workingArea.X + snapOffset)))
                    {
                        windowpos.x = workingArea.X + 0;
                    }
                    // Height of the primary screen not in the working area, e.g. 1080 − 1040 = 40
                    // with a 40-pixel taskbar.
                    Rectangle bounds = Screen.GetBounds(Screen.PrimaryScreen.Bounds);
                    int uncoveredHeight = bounds.Height - workingArea.Height;
                    // Top snap. With the working area pushed down, y up to uncoveredHeight + 15 snaps;
                    // otherwise y up to 15 does.
                    if ((windowpos.y >= -snapOffset) && (((workingArea.Y > 0) && (windowpos.y <= (uncoveredHeight + snapOffset))) || ((workingArea.Y <= 0) && (windowpos.y <= snapOffset))))
                    {
                        if (uncoveredHeight > 0)
                        {
                            windowpos.y = workingArea.Y + 0;
                        }
                        else
                        {
                            windowpos.y = 0;
                        }
                    }
                    if (((windowpos.x + rectangle.Width) <= (workingArea.Right + snapOffset)) && ((windowpos.x + rectangle.Width) >= (workingArea.Right - snapOffset)))
                    {
                        // Right snap: with Right 1920, width 800 and x 1110, x + width = 1910 lies
                        // in 1905..1935, so x becomes 1920 − (800 + frame border width).
                        windowpos.x = (workingArea.Right - (rectangle.Width + SystemInformation.FrameBorderSize.Width)) + 0;
                    }
                    if (((windowpos.y + rectangle.Height) <= (workingArea.Bottom + snapOffset)) && ((windowpos.y + rectangle.Height) >= (workingArea.Bottom - snapOffset)))
                    {
                        windowpos.y = (workingArea.Bottom - (rectangle.Height + SystemInformation.FrameBorderSize.Height)) + 0;
                    }
                    // Copies the adjusted struct back into lParam so the system uses the snapped
                    // position.
                    Marshal.StructureToPtr(windowpos, m.LParam, true);
                }
            }
            base.WndProc(ref m);
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public int cbSize;
            public IntPtr hwnd;
            public int dwFlags;
            public int uCount;
            public int dwTimeout;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct WINDOWPOS
        {
            public IntPtr hwnd;
            public IntPtr hwndInsertAfter;
            public int x;
            public int y;
            public int cx;
            public int cy;
            public int flags;
        }
    }
}
