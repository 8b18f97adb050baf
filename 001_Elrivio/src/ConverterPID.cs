namespace Elrivio
{
    public class ConverterPID : System.ComponentModel.TypeConverter { }
}
