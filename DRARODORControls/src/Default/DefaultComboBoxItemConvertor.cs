/*
 * Lets the designer write a combo box item into generated code as a call to its two-argument
 * constructor, and otherwise expands the item's properties in the grid.
 */
namespace DRARODOR.Controls.Default 
{
	using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.ComponentModel.Design.Serialization;
    using System.Globalization;
    using System.Windows.Forms;

	/// <summary>
	/// DefaultComboBoxItemConvertor에 대한 요약 설명입니다.
	/// </summary>
	public class DefaultComboBoxItemConvertor : System.ComponentModel.ExpandableObjectConverter 
	{
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType) 
        {
            return destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
        {
            if (destinationType == typeof(InstanceDescriptor) && value is DefaultComboBoxItem) 
            {
                // Looks up the constructor taking a string and an int; the label and the value are
                // passed to it in that order.
                ConstructorInfo ctor = typeof(DefaultComboBoxItem).GetConstructor(new Type[] { typeof(string) , typeof(int)});
                DefaultComboBoxItem item = (DefaultComboBoxItem)value;
                if (ctor != null) 
                {
                    return new InstanceDescriptor(ctor, new object[]{ item.Label , item.Value});
                }
            }
            // When that constructor is missing or the value is not an item, the base converter
            // handles the request.
            return base.ConvertTo(context, culture, value, destinationType);
        }
	}
}
