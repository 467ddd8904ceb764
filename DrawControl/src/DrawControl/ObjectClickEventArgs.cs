using System;
using System.Windows.Forms;
using Draw.Core;

namespace DrawControl
{
	/// <summary>
	/// ScrollView의 ObjectClick 이벤트에서 사용되는 EventArgs 입니다.
	/// </summary>
	public class ObjectClickEventArgs : MouseEventArgs
	{
		private readonly DrawObject obj;
		/// <summary>
		/// Copies the button, clicks, position and delta from the original mouse event and attaches
		/// the target shape.
		/// </summary>
		public ObjectClickEventArgs(MouseEventArgs e, DrawObject obj)
			: base(e.Button,e.Clicks,e.X, e.Y, e.Delta)
		{
			this.obj = obj;
		}

		/// <summary>
		/// 마우스 정보를 가져 옵니다.
		/// </summary>
		public MouseEventArgs MouseEventArgs
		{
			// Returns this same instance, viewed as plain mouse data.
			get{return this;}
		}
		/// <summary>
		/// 대상 DrawObject를 가져 옵니다.
		/// </summary>
		public DrawObject DrawObject
		{
			get{return obj;}
		}
	}
}
