/*
 * Gives the controls a design-time verb that opens the About box, and rebuilds the verb list
 * before each context menu.
 */
namespace DRARODOR.Controls.Default
{
	using System;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Drawing.Design;
    using System.Windows.Forms.Design.Behavior;
    using System.Windows.Forms.ComponentModel.Com2Interop;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;

	/// <summary>
	/// DefaultControlDesigner에 대한 요약 설명입니다.
	/// </summary>
	public class DefaultControlDesigner : ControlDesigner 
    {
		public DefaultControlDesigner()
		{
			AddVerbs();
		}

        /// <summary>
        /// Clears the list before adding, so it holds one About verb however often this runs.
        /// Derived designers can override this method to add more verbs.
        /// </summary>
        protected virtual void AddVerbs()
        {
            // Add Default Verb items
            this.Verbs.Clear();
			this.Verbs.Add(new DesignerVerb("대하여(&A)...", new EventHandler(this.OnAbout)));
        }

		private void OnAbout(object sender, EventArgs e) 
        {
		    AboutBox.ShowModal();
        }

        protected override void OnContextMenu(int x, int y) 
        {
            AddVerbs();
			base.OnContextMenu(x, y);
        }
	}
}
