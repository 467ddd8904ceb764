/*
 * A GroupBox tagged as an IBaseControl that starts with Sienna text and uses the shared default
 * designer.
 */
using System;
using System.Windows.Forms;

namespace DRARODOR.Controls.Default
{
	/// <summary>
	/// 기본 GroupBox
	/// </summary>
	[Serializable]
	[System.ComponentModel.Designer(typeof(DefaultControlDesigner))]
	public class DefaultGroupBox : System.Windows.Forms.GroupBox, IBaseControl
	{
		/// <summary>
		/// 생성자
		/// </summary>
		public DefaultGroupBox()
		{	
			this.ForeColor = System.Drawing.Color.Sienna;
		}
	}
}
