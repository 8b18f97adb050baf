/*
 * Gives a string property a fixed drop-down of serial port names in the property grid, with a
 * localized Disabled entry first. Disabled is stored as an empty string, and an empty or null
 * value is shown as Disabled, so the two mappings round-trip.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Elrivio
{
	public class ConverterComPort : TypeConverter
	{
		TypeConverter.StandardValuesCollection _collection;

		public ConverterComPort()
		{
            // 99 entries: index 0 is the Disabled label and indices 1..98 become COM1..COM98.
            string[] s = new string[99];
            s[0] = Msg.Config.Converter.Disabled;
            for (int i = 1; i < 99; i++) s[i] = "COM" + i;
			_collection = new TypeConverter.StandardValuesCollection(s);
		}
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			// Exclusive, so the grid offers only these entries and no free text.
			return true;
		}
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return _collection;
		}
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string)) return true;
			return base.CanConvertFrom(context, sourceType);
		}
		public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
		{
			if (value is string)
			{
                string s = (string)value;
				// Only an exact match of the label maps to empty; any other text passes through
				// unchanged.
				if (s == Msg.Config.Converter.Disabled) s = "";
				return s;
			}
			return base.ConvertFrom(context, culture, value);
		}
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string)) return true;
			return base.CanConvertTo(context, destinationType);
		}
		public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
                string s = (string)value;
				if (string.IsNullOrEmpty(s)) return Msg.Config.Converter.Disabled;
				return s;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
