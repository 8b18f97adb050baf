namespace Elrivio
{
	/// <summary>
	/// Shows Heater.TCType as Msg.Config.Converter.TcN/TcK.
	/// </summary>
	public class ConverterEnumTCType : ConverterEnumMsg
	{
		public ConverterEnumTCType()
			: base(typeof(Heater.TCType), "Tc")
		{
		}
	}
}
