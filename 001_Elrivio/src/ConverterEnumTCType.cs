using System;
using System.ComponentModel;
using System.Globalization;

namespace Elrivio
{
	/// <summary>
	/// Shows Heater.TCType as Msg.Config.Converter.TcN/TcK.
	/// </summary>
	public class ConverterEnumTCType : EnumConverter
	{
		public ConverterEnumTCType()
			: base(typeof(Heater.TCType))
		{
		}
		public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
		{
			if (value is string)
				foreach (Heater.TCType type in Enum.GetValues(typeof(Heater.TCType)))
					if ((string)value == Msg.GetValue(typeof(Msg.Config.Converter), "Tc" + type)) return type;
			return base.ConvertFrom(context, culture, value);
		}
		public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is Heater.TCType)
				return Msg.GetValue(typeof(Msg.Config.Converter), "Tc" + value);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
