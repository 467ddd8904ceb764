using System;
using System.Windows.Forms;

namespace Draw.Core
{
    /// <summary>
    /// 객체의 상태의 정의
    /// </summary>
    [CLSCompliant(true)]
    public class StateEventArgs : EventArgs
    {
        private readonly string state;
        private readonly StateType type;
        private readonly object value;

        /// <summary>
        /// Names the state to change, the kind of value and the value itself; none are checked for
        /// null.
        /// </summary>
        public StateEventArgs(string state, StateType type, object value)
        {
            this.state = state;
            this.type = type;
            this.value = value;
        }

        /// <summary>
        /// 변경할 객체의 상태 속성을 가져옵니다.
        /// </summary>
        public string State
        {
            get { return state; }
        }

        /// <summary>
        /// 상태값 종류
        /// </summary>
        public StateType Type
        {
            get { return type; }
        }

        /// <summary>
        /// 값
        /// </summary>
        public object Value
        {
            get { return value; }
        }
    }
}
