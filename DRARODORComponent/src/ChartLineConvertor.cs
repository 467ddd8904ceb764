/*
 * Lets the designer serialize a ChartLineData as a call to its (string, double, Color)
 * constructor. CanConvertTo advertises InstanceDescriptor. ConvertTo looks up that constructor and
 * passes Name, Value and Color in parameter order. Any other target type falls through to
 * ExpandableObjectConverter, which also lets the property grid expand the object.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Globalization;
using System.Reflection;

namespace DRARODOR.Component
{
    public class ChartLineConvertor : ExpandableObjectConverter
    {
        public ChartLineConvertor() {
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            if (destinationType == typeof(InstanceDescriptor)) {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            if (destinationType == typeof(InstanceDescriptor)) {
                ChartLineData data = (ChartLineData)value;
                ConstructorInfo ctor = typeof(ChartLineData).GetConstructor(
                    new Type[] { typeof(string), typeof(double), typeof(Color) });
                return new InstanceDescriptor(ctor, new object[] { data.Name, data.Value, data.Color });
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
