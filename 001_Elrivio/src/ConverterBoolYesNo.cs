/*
 * Converts between bool and two display texts, TrueText and FalseText, which subclasses override;
 * other strings, other types and other conversions fall back to BooleanConverter.
 */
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
		protected virtual string TrueText { get { return Msg.Config.Converter.Yes; } }
		protected virtual string FalseText { get { return Msg.Config.Converter.No; } }

		public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
		{
			if (value is string)
			{
				if ((string)value == TrueText) return true;
				if ((string)value == FalseText) return false;
			}
			// A string matching neither text, such as "True", and any non-string value are left to
			// BooleanConverter, which may accept or reject them.
			return base.ConvertFrom(context, culture, value);
		}
		public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
		{
			if (destinationType == typeof(string) && value is bool)
				return (bool)value ? TrueText : FalseText;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
