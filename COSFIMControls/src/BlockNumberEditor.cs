/*
 * Makes the number box select all its text on every click.
 */
namespace COSFIM.Controls
{
	using System;
	using System.Windows.Forms;

	using DRARODOR;
	using DRARODOR.Controls.Default;

	using COSFIM.Data;
	using COSFIM.Provider;

	public class BlockNumberEditor : DefaultNumberBox
	{

		protected override void OnClick(EventArgs e)
		{
			// Typing then replaces the whole value.
			this.SelectAll();
		}

	}
}
