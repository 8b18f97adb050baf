/*
 * Converts enum values to and from texts that Msg.GetValue looks up in Msg.Config.Converter under
 * the key prefix plus value name; unmatched input and other conversions fall back to
 * EnumConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Elrivio
{
	/// <summary>
	/// Shows an enum value as the Msg.Config.Converter field named prefix + value name.
	/// </summary>
	public class ConverterEnumMsg : EnumConverter
	{
		private readonly string _prefix;

		public ConverterEnumMsg(Type type, string prefix)
			: base(type)
		{
			_prefix = prefix;
		}
		public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
		{
			// Values are tried in GetValues order, so the first value whose text equals the string
			// wins; with prefix "Tc" the value N is looked up as "TcN".
			if (value is string)
				foreach (Enum item in Enum.GetValues(EnumType))
					if ((string)value == Msg.GetValue(typeof(Msg.Config.Converter), _prefix + item)) return item;
			return base.ConvertFrom(context, culture, value);
		}
		public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value != null && value.GetType() == EnumType)
				return Msg.GetValue(typeof(Msg.Config.Converter), _prefix + value);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
