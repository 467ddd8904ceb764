/*
 * Edits a collection of parameter controls in the standard collection dialog. It refreshes the
 * owning strip's items whenever the dialog opens or the paint-support query is made.
 */
namespace DRARODOR.Controls
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Windows.Forms;

    public class ParameterCollectionEditor : System.ComponentModel.Design.CollectionEditor 
    {

		public ParameterCollectionEditor(Type type) : base(type) { }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider isp, object value)
        {
			// Refreshes only when the property belongs to a ParameterStrip; otherwise editing goes
			// straight to the base editor.
			if(context != null && context.Instance is ParameterStrip)
			{
				ParameterStrip parameterStrip = (ParameterStrip)context.Instance;
				parameterStrip.UpdateItems();
			}
            return base.EditValue (context, isp, value);
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
			if(context != null && context.Instance is ParameterStrip)
			{
				ParameterStrip parameterStrip = (ParameterStrip)context.Instance;
				parameterStrip.UpdateItems();
			}
            return base.GetPaintValueSupported (context);
        }

        protected override Type[] CreateNewItemTypes()
        {
            // The dialog's Add button offers this single item type.
            return new Type[] { typeof(ParameterControl) };
        }

        protected override object CreateInstance(Type itemType)
        {
            if(itemType == typeof(ParameterControl))
            {
                itemType = typeof(ParameterControl);
            }
            // Every requested type, including ParameterControl, is created by the base editor.
            return base.CreateInstance (itemType);
        }
    }
}
