namespace Elrivio
{
    public class ConverterFormLocation : System.ComponentModel.TypeConverter { }
}
