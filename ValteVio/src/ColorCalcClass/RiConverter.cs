using System;
using System.ComponentModel;
using System.Globalization;
using ValteVio.ColorCalcClass;

namespace ValteVio.ColorCalcClass
{
    /// <summary>
    /// Converter used for RiValue rows. The collapsed text is the overall Ra value, and the child
    /// rows come from ExpandableObjectConverter.
    /// </summary>
    public class RiConverter : ExpandableObjectConverter
    {
        // Overrides the CanConvertTo method of TypeConverter.
        // The ITypeDescriptorContext interface provides the context for the
        // conversion. Typically, this interface is used at design time to 
        // provide information about the design-time container.
        public override bool CanConvertTo(ITypeDescriptorContext context,
           Type destinationType)
        {
            if (destinationType == typeof(RiValue))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        // Overrides the ConvertTo method of TypeConverter.
        public override object ConvertTo(ITypeDescriptorContext context,
           CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is RiValue)
            {
                RiValue ss = (RiValue)value;
                // The text ignores the instance passed in and reads Ra of the selected device.
                // Every RiValue row therefore shows the same figure, e.g. Ra 92.36 → "92.4".
                return MDIMainFrm.m_properties[MDIMainFrm.SelDevIndex].pColorResult.ColorData.Ra.ToString("F1");
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        // Overrides the CanConvertFrom method of TypeConverter.
        // The ITypeDescriptorContext interface provides the context for the
        // conversion. Typically, this interface is used at design time to 
        // provide information about the design-time container.
        public override bool CanConvertFrom(ITypeDescriptorContext context,
           Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }
    }
}
