using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DRARODOR
{
    /// <summary>
    /// user32 의 창 위치, 창 애니메이션, 캐럿 위치 함수를 감싸는 정적 클래스
    /// </summary>
    /// <remarks>
    /// Windows 가 아닌 곳에서는 DRARODOR.dll.config 의 dllmap 이 user32.dll 을 stubs/user32 의
    /// 대체 라이브러리로 돌린다.
    /// </remarks>
    public static class Win32
    {
        #region 상수
        /// <summary>
        /// SetWindowPos 의 창 위치 플래그
        /// </summary>
        public enum SWP
        {
            /// <summary>창을 활성화하지 않는다.</summary>
            SWP_NOACTIVATE = 0x0010
        }

        /// <summary>
        /// SetWindowPos 의 창 위치 플래그 (정수로 바꾸어 넘긴다)
        /// </summary>
        public enum WindowPos
        {
            /// <summary>창을 활성화하지 않는다.</summary>
            SWP_NOACTIVATE = 0x0010
        }

        /// <summary>
        /// SetWindowPos 의 Z 순서 기준 창 핸들
        /// </summary>
        public enum HWND
        {
            /// <summary>Z 순서의 맨 위</summary>
            TOP = 0,
            /// <summary>최상위 창 지정을 해제한다.</summary>
            NOTOPMOST = -2
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }
        #endregion

        #region user32
        /// <summary>
        /// 창의 크기, 위치, Z 순서를 바꾼다.
        /// </summary>
        /// <param name="hWnd">창 핸들</param>
        /// <param name="hWndInsertAfter">Z 순서 기준 (0 맨 위, -2 최상위 해제)</param>
        /// <param name="X">왼쪽 위치</param>
        /// <param name="Y">위쪽 위치</param>
        /// <param name="cx">너비</param>
        /// <param name="cy">높이</param>
        /// <param name="uFlags">SWP 플래그</param>
        /// <returns>성공하면 true</returns>
        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags);

        /// <summary>
        /// 창 애니메이션 효과로 창을 보이거나 숨긴다.
        /// </summary>
        /// <param name="hWnd">창 핸들</param>
        /// <param name="dwTime">애니메이션 시간 (밀리초)</param>
        /// <param name="dwFlags">애니메이션 종류 플래그</param>
        /// <returns>성공하면 true</returns>
        [DllImport("user32.dll")]
        public static extern bool AnimateWindow(IntPtr hWnd, int dwTime, int dwFlags);

        [DllImport("user32.dll", EntryPoint = "GetCaretPos")]
        private static extern bool GetCaretPos(out POINT lpPoint);
        #endregion

        /// <summary>
        /// 창의 크기, 위치, Z 순서를 SWP 플래그로 바꾼다.
        /// </summary>
        /// <returns>성공하면 true</returns>
        public static bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int X, int Y, int cx, int cy, SWP uFlags)
        {
            return SetWindowPos(hWnd, hWndInsertAfter, X, Y, cx, cy, (int)uFlags);
        }

        /// <summary>
        /// 현재 캐럿의 위치를 캐럿이 있는 창의 클라이언트 좌표로 가져온다.
        /// </summary>
        /// <returns>캐럿 위치</returns>
        public static Point GetCaretPos()
        {
            POINT pt;
            GetCaretPos(out pt);
            return new Point(pt.X, pt.Y);
        }
    }
}
