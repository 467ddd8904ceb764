/*
 * An image object with a fixed name and the DelayDam resource image; Clone passes the original to
 * the base copy constructor.
 */
using Draw.Core;

namespace Draw.Other
{
	/// <summary>
	/// Summary description for DelayDam.
	/// </summary>
    public sealed class DelayDam : DrawImage
	{
		public DelayDam()
		{
            this.Name  = "지체댐";
            this.Image = Resource.Image.DelayDam;			
		}

        private DelayDam(DelayDam clone) : base(clone)
        {
        }

        public override DrawObject Clone()
        {
            return new DelayDam(this);
        }
    }
}
