// Stand-in for the Signal Studio host framework (Agilent.SS.Framework): the unit converters that
// the settings' TypeConverter attributes name.
namespace Agilent.SS.Framework
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;

    /// <summary>Gives a number to a generic converter (its display precision).</summary>
    public abstract class IntegerProvider
    {
        public abstract int Value { get; }
    }

    public class Suffix
    {
        public Suffix(string name, double factor)
        {
            Name = name;
            Factor = factor;
        }

        public string Name { get; private set; }

        public double Factor { get; private set; }
    }

    /// <summary>
    /// Converts "number [suffix]" to the value times the suffix factor (no suffix: the first
    /// suffix's unit), and a value back to text in the first suffix's unit with FixedPrecision digits.
    /// </summary>
    public class ClipDoubleConverter : TypeConverter
    {
        public Suffix[] Suffixes { get; set; } = new Suffix[0];

        public int FixedPrecision { get; set; }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var text = value as string;
            if (text == null)
            {
                return base.ConvertFrom(context, culture, value);
            }

            text = text.Trim();
            Suffix suffix = Suffixes.Where(s => text.EndsWith(s.Name, StringComparison.Ordinal))
                                    .OrderByDescending(s => s.Name.Length).FirstOrDefault();
            string number = suffix == null ? text : text.Substring(0, text.Length - suffix.Name.Length).Trim();
            double result;
            if (!double.TryParse(number, NumberStyles.Float, culture ?? CultureInfo.InvariantCulture, out result))
            {
                return base.ConvertFrom(context, culture, value);
            }
            return result * (suffix ?? Suffixes.FirstOrDefault() ?? new Suffix(string.Empty, 1)).Factor;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType != typeof(string) || !(value is double))
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }

            Suffix unit = Suffixes.FirstOrDefault() ?? new Suffix(string.Empty, 1);
            string number = ((double)value / unit.Factor).ToString("F" + FixedPrecision, culture ?? CultureInfo.InvariantCulture);
            return (number + " " + unit.Name).Trim();
        }
    }

    public class FrequencyConverter<T> : ClipDoubleConverter where T : IntegerProvider, new()
    {
        public FrequencyConverter()
        {
            Suffixes = new[] { new Suffix("Hz", 1), new Suffix("kHz", 1E3), new Suffix("MHz", 1E6), new Suffix("GHz", 1E9) };
            FixedPrecision = new T().Value;
        }
    }

    /// <summary>Booleans shown as ON and OFF.</summary>
    public class OnOffConverter : BooleanConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = (value as string ?? string.Empty).Trim().ToUpperInvariant();
            if (text == "ON" || text == "OFF")
            {
                return text == "ON";
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return destinationType == typeof(string) && value is bool ? ((bool)value ? "ON" : "OFF") : base.ConvertTo(context, culture, value, destinationType);
        }
    }

    public class ItemCollectionConverter : CollectionConverter
    {
    }
}
