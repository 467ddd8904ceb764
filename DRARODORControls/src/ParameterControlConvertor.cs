/*
 * Lets the designer serialize a parameter control as a call to its parameterless constructor.
 */
namespace DRARODOR.Controls
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Reflection;


    internal class ParameterControlConvertor : TypeConverter 
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if(destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo (context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if(destinationType == typeof(InstanceDescriptor) && value is ParameterControl)
            {
				// An empty type list selects the constructor with no parameters.
				ConstructorInfo ci = typeof(ParameterControl).GetConstructor(new Type[]{
				});
				if(ci != null)
				{
					// Passing false marks the descriptor as incomplete, so the code serializer
					// also writes the control's remaining properties after construction.
					return new InstanceDescriptor(ci, null, false);
				}
            }
            // Other targets or values fall back to the base converter.
            return base.ConvertTo (context, culture, value, destinationType);
        }
    }
}
