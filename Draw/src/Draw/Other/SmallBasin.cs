/*
 * Shows the small-basin image with an empty name and its description text centered by default.
 * Cloning copies state through the base copy constructor.
 */
using System.ComponentModel;
using System.Drawing;

namespace Draw.Other
{
    /// <summary>
    /// 소유역을 나타낼 때 사용하는 객체
    /// </summary>
    public sealed class SmallBasin : Draw.Core.DrawImage
    {
        public SmallBasin()
        {
            this.Name = string.Empty;
            // Matches the DefaultValue declared on TextAlign below, so the property grid treats
            // MiddleCenter as the unchanged value.
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Image = Resource.Image.SmallBasin;
        }

        /// <summary>
        /// Clone 메소드를 지원하기 위한 복제자 생성자
        /// </summary>
        /// <param name="clone"></param>
        private SmallBasin(SmallBasin clone)
            : base(clone) { }

        public override Draw.Core.DrawObject Clone()
        {
            return new SmallBasin(this);
        }

        /// <summary>
        /// Overridden only to give the property grid a MiddleCenter default for this type.
        /// </summary>
        [Category("형태정보")]
        [DefaultValue(ContentAlignment.MiddleCenter)]
        [Description("해당 객체의 설명 텍스트 정렬을 나타냅니다.")]
        public override ContentAlignment TextAlign
        {
            get
            {
                return base.TextAlign;
            }
            set
            {
                base.TextAlign = value;
            }
        }
    }
}
