using System.ComponentModel;
using System.Windows.Forms;

namespace Elrivio
{
  /// <summary>
  /// Tab control of the X* family; FormApplications needs nothing beyond TabControl.
  /// </summary>
  [DesignerCategory("Code")]
  public class XTabControl : TabControl
  {
  }
}
