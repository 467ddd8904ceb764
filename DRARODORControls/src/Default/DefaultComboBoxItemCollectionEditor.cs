/*
 * Collection editor whose paint-support query doubles as a refresh hook: each time it is asked, a
 * DefaultComboBox being edited is redrawn before the base answer is returned.
 */
namespace DRARODOR.Controls.Default
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;

    public class DefaultComboBoxItemCollectionEditor : CollectionEditor
    {
        public DefaultComboBoxItemCollectionEditor(Type type) : base(type)
        {
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            if ((context != null) && (context.Instance is DefaultComboBox))
            {
                ((DefaultComboBox) context.Instance).Refresh();
            }
            return base.GetPaintValueSupported(context);
        }
    }
}
