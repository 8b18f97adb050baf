using System;
using System.ComponentModel;
using System.Globalization;

namespace Elrivio
{
	/// <summary>
	/// Shows Config.FormLocation with the texts of Msg.Config.Converter (field names are the value names).
	/// </summary>
	public class ConverterFormLocation : EnumConverter
	{
		public ConverterFormLocation()
			: base(typeof(Config.FormLocation))
		{
		}
		public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
		{
			if (value is string)
				foreach (Config.FormLocation location in Enum.GetValues(typeof(Config.FormLocation)))
					if ((string)value == Msg.GetValue(typeof(Msg.Config.Converter), location.ToString())) return location;
			return base.ConvertFrom(context, culture, value);
		}
		public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is Config.FormLocation)
				return Msg.GetValue(typeof(Msg.Config.Converter), value.ToString());
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
