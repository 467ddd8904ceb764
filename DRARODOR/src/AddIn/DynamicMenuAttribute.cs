using System;

namespace AddIn
{
    /// <summary>
    /// 동적으로 메뉴를 생성하기 위한 애트리뷰트
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DynamicMenuAttribute:Attribute
    {
        /// <summary>
        /// Text of the item the loader creates for the marked property.
        /// </summary>
        private string commandText;
        /// <summary>
        /// Text of the top-level item to put it under; it is matched exactly and created when not
        /// found.
        /// </summary>
        private string parentText;
        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="commandText">메뉴텍스트</param>
        /// <param name="parentText">부모메뉴텍스트</param>
        public DynamicMenuAttribute(string commandText, string parentText)
        {
            this.commandText = commandText;
            this.parentText = parentText;
        }
        /// <summary>
        /// 메뉴텍스트
        /// </summary>
        public string CommandText { get { return commandText; } set { commandText = value; } }
        /// <summary>
        /// 부모메뉴텍스트
        /// </summary>
        public string ParentText { get { return parentText; } set { parentText = value; } }
    }
}
