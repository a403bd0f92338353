// Stand-in for Secs4Net (SECS-II items): written from how ValteVio uses it. An item is a list of
// items or an array of values in one SECS-II format; it renders itself as SML for
// SecsMessage.ToSML().
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Secs4Net
{
    /// <summary>
    /// The SECS-II item formats.
    /// </summary>
    internal enum SecsFormat
    {
        /// <summary>
        /// This stub lists only seven formats, while SECS-II and Secs4Net also have unsigned,
        /// further signed integer and JIS-8 formats.
        /// </summary>
        List,
        Binary,
        Boolean,
        ASCII,
        I1,
        F4,
        F8,
    }

    /// <summary>
    /// This stub's Item only holds values and writes SML text; Secs4Net's Item also encodes to and
    /// decodes from SECS-II bytes.
    /// </summary>
    public sealed class Item
    {
        private readonly SecsFormat format;
        private readonly IList<Item> items;
        private readonly Array values;
        private readonly string text;

        private Item(SecsFormat format, IList<Item> items, Array values, string text)
        {
            this.format = format;
            this.items = items;
            this.values = values;
            this.text = text;
        }

        public static Item L(params Item[] items) => new Item(SecsFormat.List, items ?? new Item[0], null, null);
        public static Item B(params byte[] value) => new Item(SecsFormat.Binary, null, value ?? new byte[0], null);
        public static Item Boolean(params bool[] value) => new Item(SecsFormat.Boolean, null, value ?? new bool[0], null);
        public static Item A(string value) => new Item(SecsFormat.ASCII, null, null, value ?? string.Empty);
        public static Item I1(params sbyte[] value) => new Item(SecsFormat.I1, null, value ?? new sbyte[0], null);
        public static Item F4(params float[] value) => new Item(SecsFormat.F4, null, value ?? new float[0], null);
        public static Item F8(params double[] value) => new Item(SecsFormat.F8, null, value ?? new double[0], null);

        /// <summary>
        /// Number of items of a list, characters of a text, or values of an array.
        /// </summary>
        private int Count => items != null ? items.Count : text != null ? text.Length : values.Length;

        internal void WriteSml(StringBuilder sml, int level)
        {
            sml.Append(' ', level * 2).Append('<').Append(SmlName(format)).Append(" [").Append(Count).Append(']');
            if (items != null)
            {
                sml.AppendLine();
                foreach (Item child in items)
                    child.WriteSml(sml, level + 1);
                sml.Append(' ', level * 2).AppendLine(">");
                return;
            }
            if (text != null)
                sml.Append(" \"").Append(text).Append('"');
            else
                foreach (object value in values)
                    sml.Append(' ').Append(SmlValue(format, value));
            sml.AppendLine(">");
        }

        private static string SmlName(SecsFormat format)
        {
            switch (format)
            {
                case SecsFormat.List: return "L";
                case SecsFormat.Binary: return "B";
                case SecsFormat.Boolean: return "BOOLEAN";
                case SecsFormat.ASCII: return "A";
                default: return format.ToString();
            }
        }

        private static string SmlValue(SecsFormat format, object value)
        {
            if (format == SecsFormat.Binary)
                return "0x" + ((byte)value).ToString("X2");
            switch (value)
            {
                case bool flag: return flag ? "True" : "False";
                case float f4: return f4.ToString("R", CultureInfo.InvariantCulture);
                case double f8: return f8.ToString("R", CultureInfo.InvariantCulture);
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
