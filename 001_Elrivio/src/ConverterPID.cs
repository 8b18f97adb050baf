using System;
using System.ComponentModel;
using System.Globalization;

namespace Elrivio
{
	/// <summary>
	/// Shows the PID table as "n Items" (or "No items"); it is edited only through EditorPID.
	/// </summary>
	public class ConverterPID : TypeConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string)) return true;
			return base.CanConvertTo(context, destinationType);
		}
		public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				PID[] pid = value as PID[];
				if (pid == null || pid.Length == 0) return Msg.Config.Converter.NoItems;
				return pid.Length + " " + Msg.Config.Converter.Items;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
