/*
 * Supplies a text box that selects all of its text when clicked.
 */
namespace DRARODOR.Controls.Default 
{
	using System;
    using System.ComponentModel;
    using System.Windows.Forms;

	/// <summary>
	/// TextBox에 대한 요약 설명입니다.
	/// </summary>
    [System.ComponentModel.Designer(typeof(DefaultControlDesigner))]
    [Serializable]
	public class DefaultTextBox : System.Windows.Forms.TextBox , IBaseControl
	{
        protected override void OnClick(EventArgs e)
        {
            base.OnClick (e);
            // Runs after base.OnClick, so Click handlers fire before the text is selected.
            this.SelectAll();
        }
	}
}
