/*
 * A DrawImage shape with its own fixed name and picture.
 */
using Draw.Core;
using System.Drawing;

namespace Draw.Other
{
	public sealed class REFOBSWL : DrawImage
	{
		public REFOBSWL()
			: base()
		{
			Name = "참조수위지점";
			Image = Resource.Image.REFOBSWL;
		}
		private REFOBSWL(REFOBSWL clone)
			: base(clone)
		{
		}

		public override DrawObject Clone()
		{
			// The base copy constructor carries over the picture, direction and size.
			return new REFOBSWL(this);
		}
	}
}
