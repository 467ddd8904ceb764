/*
 * Designer for DefaultComboBox that adds one designer verb, which opens the combo box's own editor
 * through ShowEditor.
 */
namespace DRARODOR.Controls.Default
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms.Design;

    public class DefaultComboBoxDesigner : DefaultControlDesigner
    {
        public DefaultComboBoxDesigner()
        {
            this.AddVerbs();
        }

        protected override void AddVerbs()
        {
            base.AddVerbs();
            this.Verbs.Add(new DesignerVerb("에디터(&E)", new EventHandler(this.OnEdit)));
        }

        private void OnEdit(object sender, EventArgs e)
        {
            DefaultComboBox component = this.Component as DefaultComboBox;
            // The type-descriptor context is fetched from the designer's service provider and
            // handed to ShowEditor unchanged.
            component.ShowEditor((ITypeDescriptorContext) this.GetService(typeof(ITypeDescriptorContext)));
        }
    }
}
