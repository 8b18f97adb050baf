namespace Elrivio
{
    public class EditorOpenFile : System.Drawing.Design.UITypeEditor { }
}
