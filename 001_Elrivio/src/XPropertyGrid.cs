namespace Elrivio
{
    public class XPropertyGrid : System.Windows.Forms.PropertyGrid { }
}
