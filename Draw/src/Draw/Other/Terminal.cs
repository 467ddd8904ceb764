/*
 * An image object with a fixed name that shows the SmallBasin resource image and centers its
 * caption text. It overrides TextAlign only to give the property grid a category, a description
 * and a MiddleCenter default, which matches the value the constructor sets; get and set pass
 * straight to the base.
 */
using Draw.Core;
using System.ComponentModel;
using System.Drawing;

namespace Draw.Other
{
    /// <summary>
    /// Summary description for Terminal.
    /// </summary>
    public sealed class Terminal : DrawImage
    {
        public Terminal()
        {
            this.Name = "하구";
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Image = Resource.Image.SmallBasin;
        }

        private Terminal(Terminal clone) : base(clone)
        {
        }

        public override DrawObject Clone()
        {
            return new Terminal(this);
        }

        /// <summary>
        /// 해당 객체의 설명 텍스트 정렬을 나타냅니다.
        /// </summary>
        [Category("형태정보"), Description("해당 객체의 설명 텍스트 정렬을 나타냅니다."), DefaultValue(ContentAlignment.MiddleCenter)]
        public override ContentAlignment TextAlign
        {
            get { return base.TextAlign; }
            set { base.TextAlign = value; }
        }
    }
}
