using System;
using System.Windows.Forms;

namespace Draw.Core
{
    /// <summary>
    /// 메뉴 아이템 선택 이벤트 인자값 클래스
    /// </summary>
    [CLSCompliant(true)]
    public class MenuEventArgs : EventArgs
    {
        private readonly string name;

        /// <summary>
        /// MenuEventArgs 인스턴스를 초기화합니다.
        /// </summary>
        /// <param name="name">이벤트와 관련된 객체</param>
        public MenuEventArgs(string name)
        {
            // Carries the chosen menu item's name.
            this.name = name;
        }

        /// <summary>
        /// 이벤트와 관련된 객체명
        /// </summary>
        public string Name
        {
            get { return name; }
        }
    }
}
