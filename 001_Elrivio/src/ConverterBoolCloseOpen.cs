namespace Elrivio
{
	/// <summary>
	/// Shows a bool as Close (true)/Open (false) (Msg.Config.Converter) in the property grid.
	/// </summary>
	public class ConverterBoolCloseOpen : ConverterBoolYesNo
	{
		protected override string TrueText { get { return Msg.Config.Converter.Close; } }
		protected override string FalseText { get { return Msg.Config.Converter.Open; } }
	}
}
