namespace Elrivio
{
    public class ConverterBoolYesNo : System.ComponentModel.TypeConverter { }
}
