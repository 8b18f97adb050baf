namespace Elrivio
{
    public class EditorPID : System.Drawing.Design.UITypeEditor { }
}
