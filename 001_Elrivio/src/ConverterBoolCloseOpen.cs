using System;
using System.ComponentModel;
using System.Globalization;

namespace Elrivio
{
	/// <summary>
	/// Shows a bool as Close (true)/Open (false) (Msg.Config.Converter) in the property grid.
	/// </summary>
	public class ConverterBoolCloseOpen : BooleanConverter
	{
		public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
		{
			if (value is string)
			{
				if ((string)value == Msg.Config.Converter.Close) return true;
				if ((string)value == Msg.Config.Converter.Open) return false;
			}
			return base.ConvertFrom(context, culture, value);
		}
		public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is bool)
				return (bool)value ? Msg.Config.Converter.Close : Msg.Config.Converter.Open;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
