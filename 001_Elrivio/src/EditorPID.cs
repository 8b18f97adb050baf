using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Elrivio
{
  /// <summary>
  /// "…" button of the Config PID row: edits the PID table in <see cref="FormPID"/>.
  /// </summary>
  public class EditorPID : UITypeEditor
  {
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      return UITypeEditorEditStyle.Modal;
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      // FormPID stores the table in Config.Instance.PID itself on OK; like the program's other dialogs it is not disposed.
      FormPID form = new FormPID();
      if (form.ShowDialog(App.FormMain) == DialogResult.OK) return Config.Instance.PID;
      return value;
    }
  }
}
