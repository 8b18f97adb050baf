/*
 * Converts an int count of seconds to display text and parses text back to seconds; anything other
 * than string input or output falls back to TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Elrivio
{
	/// <summary>
	/// Shows seconds as mm:ss (h:mm:ss from an hour on); takes [[h:]m:]s back.
	/// </summary>
	public class ConverterIntTime : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string)) return true;
			return base.CanConvertFrom(context, sourceType);
		}
		public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
		{
			if (value is string)
			{
				// Same reading as XTextBox.GetTime, but a wrong part is an error here
				string[] parts = ((string)value).Split(new char[] { ':' }, 3);
				int time = 0;
				// Parts are read from the last one, with factors 1, 60 and 3600, so "1:02:03"
				// gives 3 + 120 + 3600 = 3723; the split limit of 3 leaves any further colon
				// inside the last part, where int.Parse throws.
				for (int i = 0, factor = 1; i < parts.Length; i++, factor *= 60)
					time += factor * int.Parse(parts[parts.Length - 1 - i].Trim(), NumberStyles.Integer, NumberFormatInfo.InvariantInfo);
				return time;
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
			if (destinationType == typeof(string) && value is int)
			{
				int seconds = (int)value;
				// Values from 0 to 59 get the fixed 00:ss form, so 5 gives "00:05"; all other
				// values, negatives included, use the ToTime extension.
				return seconds >= 0 && seconds < 60 ? "00:" + seconds.ToString("00") : seconds.ToTime();
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
