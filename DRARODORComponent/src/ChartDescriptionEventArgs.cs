/*
 * Passes a mouse point and a description to handlers; Value reads and writes the description's
 * Text directly, so assigning it changes what that description draws.
 */
using System;
using System.Drawing;

namespace DRARODOR.Component
{
	/// <summary>
	/// ChartEventArgs의 요약 설명입니다.
	/// </summary>
	public class ChartDescriptionEventArgs : EventArgs
	{
		private readonly Point pt;
		private readonly IDescription descript;
        public ChartDescriptionEventArgs(Point pt, IDescription descript) {
			this.pt = pt;
			this.descript = descript;
		}
		public Point MousePoint {
			get { return pt;}
		}
		public string Value {
			set {descript.Text = value;}
			get {return descript.Text;}
		}
	}
}
