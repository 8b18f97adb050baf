namespace Elrivio
{
    public class XTabControl : System.Windows.Forms.TabControl { }
}
