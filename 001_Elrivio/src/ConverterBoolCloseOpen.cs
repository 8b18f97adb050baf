namespace Elrivio
{
    public class ConverterBoolCloseOpen : System.ComponentModel.TypeConverter { }
}
