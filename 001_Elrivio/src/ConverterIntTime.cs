namespace Elrivio
{
    public class ConverterIntTime : System.ComponentModel.TypeConverter { }
}
