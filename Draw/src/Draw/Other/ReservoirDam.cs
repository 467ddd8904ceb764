/*
 * A sealed image object named at construction that shows the ReservoirDam resource image; Clone
 * returns a new instance built from this one by the base copy constructor.
 */
using Draw.Core;

namespace Draw.Other
{
	/// <summary>
	/// Summary description for ReservoirDam.
	/// </summary>
    public sealed class ReservoirDam : DrawImage
	{
        public ReservoirDam()
        {
            this.Name  = "저수댐";
            this.Image = Resource.Image.ReservoirDam;            
        }

        private ReservoirDam(ReservoirDam clone) : base(clone)
        {
        }

        public override DrawObject Clone()
        {
            return new ReservoirDam(this);
        }
	}
}
