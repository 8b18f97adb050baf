namespace Elrivio
{
    public class ConverterEnumTCType : System.ComponentModel.TypeConverter { }
}
