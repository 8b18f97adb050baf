namespace Elrivio
{
	/// <summary>
	/// Shows Config.FormLocation with the texts of Msg.Config.Converter (field names are the value names).
	/// </summary>
	public class ConverterFormLocation : ConverterEnumMsg
	{
		public ConverterFormLocation()
			: base(typeof(Config.FormLocation), "")
		{
		}
	}
}
