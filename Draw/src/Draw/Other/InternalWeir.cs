/*
 * A DrawImage shape with its own fixed name and picture.
 */
using Draw.Core;

namespace Draw.Other
{
	public sealed class InternalWeir : DrawImage 
	{
		public InternalWeir()
			: base()
		{
			Name = "수중보";
			// Also resets the shape's size to this picture's dimensions.
			Image = Resource.Image.InternalWeir;
		}
		private InternalWeir(InternalWeir clone)
			: base(clone)
		{
		}

		public override DrawObject Clone()
		{
			return new InternalWeir(this);
		}
	}
}
