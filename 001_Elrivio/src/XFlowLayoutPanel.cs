/*
 * A flow layout panel with a transparent default background whose OnPaint draws nothing, so only
 * the background and child controls show.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elrivio
{
  [DesignerCategory("Code")]
  public class XFlowLayoutPanel : FlowLayoutPanel
  {
    /// <summary>
    /// DefaultValue matches the constructor's Transparent so the designer does not store it.
    /// </summary>
    [DefaultValue(typeof(Color), "Transparent")]
    public new Color BackColor
    {
      get
      {
        return base.BackColor;
      }
      set
      {
        base.BackColor = value;
      }
    }

    public XFlowLayoutPanel()
    {
      SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
      BackColor = Color.Transparent;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
    }
  }
}
