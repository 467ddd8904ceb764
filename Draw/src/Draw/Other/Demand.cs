/*
 * An image object with a fixed name and the Demand resource image; Clone builds the copy through
 * the base copy constructor.
 */
using Draw.Core;

namespace Draw.Other
{
	/// <summary>
	/// Summary description for Demand.
	/// </summary>
	public class Demand : DrawImage
	{
        public Demand()
		{
            this.Name = "수요지";
            this.Image = Resource.Image.Demand;
		}

        private Demand(Demand clone) : base(clone)
        {
        }

        public override DrawObject Clone()
        {
            return new Demand(this);
        }
	}
}
