namespace Elrivio
{
    public class FormStatus : FormChild
    {
    }
}
