/*
 * Supplies a check box with sienna text, registered with the shared designer that adds an About
 * verb to its design-time menu.
 */
namespace DRARODOR.Controls.Default
{
	using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;

	/// <summary>
	/// CheckBox에 대한 요약 설명입니다.
	/// </summary>
    [System.ComponentModel.Designer(typeof(DefaultControlDesigner))]
    [Serializable]
	public class DefaultCheckBox : System.Windows.Forms.CheckBox , IBaseControl
	{
        public DefaultCheckBox()
        {
            this.ForeColor = Color.Sienna;
        }
	}
}
