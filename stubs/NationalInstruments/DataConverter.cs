// Stand-in for NI Measurement Studio common (NationalInstruments.DataConverter), written from how
// ValteVio uses it: converting a value to another type.
using System;
using System.Globalization;

namespace NationalInstruments
{
    public static class DataConverter
    {
        /// <summary>Returns value converted to conversionType (the value itself when it already is
        /// of that type).</summary>
        public static object Convert(object value, Type conversionType)
        {
            if (conversionType == null) throw new ArgumentNullException(nameof(conversionType));
            if (value == null || conversionType.IsInstanceOfType(value)) return value;
            return System.Convert.ChangeType(value, conversionType, CultureInfo.InvariantCulture);
        }
    }
}
