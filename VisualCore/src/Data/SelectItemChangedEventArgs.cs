using System;

namespace Visual.Core.Data
{
    /// <summary>
    /// 선택한 도형이 바뀌었을 때의 이벤트 정보입니다.
    /// </summary>
    internal class SelectItemChangedEventArgs : EventArgs
    {
        public SelectItemChangedEventArgs(DrawObject item)
        {
            this.Item = item;
        }

        /// <summary>
        /// 선택한 도형. 선택한 도형이 없으면 null입니다.
        /// </summary>
        public DrawObject Item { get; private set; }
    }
}
