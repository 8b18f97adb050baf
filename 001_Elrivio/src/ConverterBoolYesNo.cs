using System;
using System.ComponentModel;
using System.Globalization;

namespace Elrivio
{
	/// <summary>
	/// Shows a bool as Yes/No (Msg.Config.Converter) in the property grid.
	/// </summary>
	public class ConverterBoolYesNo : BooleanConverter
	{
		public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
		{
			if (value is string)
			{
				if ((string)value == Msg.Config.Converter.Yes) return true;
				if ((string)value == Msg.Config.Converter.No) return false;
			}
			return base.ConvertFrom(context, culture, value);
		}
		public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is bool)
				return (bool)value ? Msg.Config.Converter.Yes : Msg.Config.Converter.No;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
