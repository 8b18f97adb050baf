using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;

namespace Elrivio
{
  /// <summary>
  /// "…" button of a file name row (ReportHeader, ReportFooter, ReportLogo): picks a file.
  /// </summary>
  public class EditorOpenFile : UITypeEditor
  {
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      return UITypeEditorEditStyle.Modal;
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      using (OpenFileDialog ofd = new OpenFileDialog())
      {
        ofd.Filter = string.Format("{0} (*.*)|*.*", Msg.File.All);
        ofd.RestoreDirectory = true;
        ofd.InitialDirectory = App.PathBase;
        try { ofd.FileName = Path.GetFileName(value as string); }
        catch { }
        // The Config setter makes the path relative (App.GetRelativeFilePath).
        if (ofd.ShowDialog() == DialogResult.OK) return ofd.FileName;
      }
      return value;
    }
  }
}
