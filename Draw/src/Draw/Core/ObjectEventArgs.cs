using System;
using System.Windows.Forms;

namespace Draw.Core
{
    /// <summary>
    /// 객체이벤트 인자값 클래스
    /// </summary>
    [CLSCompliant(true)]
    public class ObjectEventArgs : EventArgs
    {
        #region 인스턴스 멤버

        /// <summary>
        /// A single object is stored as a one-element array, so DrawObject always reads the first
        /// item.
        /// </summary>
        private readonly object[] objs;
        private readonly MouseEventArgs mouseEvent;

        #endregion

        /// <summary>
        /// ObjectEventArgs 인스턴스를 초기화합니다.
        /// </summary>
        /// <param name="obj">이벤트와 관련된 객체</param>
        /// <param name="mouseEvent">마우스 이벤트 정보</param>
        public ObjectEventArgs(DrawObject obj, MouseEventArgs mouseEvent)
        {
            this.objs = new object[] { obj };
            this.mouseEvent = mouseEvent;
        }

        /// <summary>
        /// ObjectEventArgs 인스턴스를 초기화합니다.
        /// </summary>
        /// <param name="objs">이벤트와 관련된 객체 리스트</param>
        /// <param name="mouseEvent">마우스 이벤트 정보</param>
        public ObjectEventArgs(object[] objs, MouseEventArgs mouseEvent)
        {
            this.objs = objs;
            this.mouseEvent = mouseEvent;
        }

        /// <summary>
        /// 이벤트와 관련된 객체 목록
        /// </summary>
        public object[] DrawObjects
        {
            get { return objs; }
        }


        /// <summary>
        /// 이벤트와 관련된 객체
        /// </summary>
        public DrawObject DrawObject
        {
            // Returns null when the first item is not a DrawObject; an empty array throws.
            get { return objs[0] as DrawObject; }
        }

        /// <summary>
        /// 이벤트와 관련된 마우스 이벤트 정보
        /// </summary>
        public MouseEventArgs MouseEventArgs
        {
            get { return mouseEvent; }
        }
    }
}
