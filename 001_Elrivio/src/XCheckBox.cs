/*
 * A check box whose text color can blink red and lightens under the mouse. The chosen ForeColor is
 * kept in _color, and ChangeColor derives the shown base.ForeColor from it, the blink phase and
 * hover.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Elrivio
{
  [DesignerCategory("Code")]
  public class XCheckBox : CheckBox, Common.ITooltip
  {
    [Description("Tooltip.")]
    [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
    [DefaultValue("")]
    public string Tooltip
    {
      get { return _tooltip; }
      set { _tooltip = value; }
    }
    /// <summary>
    /// Reads give the chosen color, not the one currently shown.
    /// </summary>
    public new Color ForeColor
    {
      get { return _color; }
      set
      {
        _color = value;
        ChangeColor();
      }
    }

    private Color _color;
    /// <summary>
    /// _focus means the mouse is over the control, not keyboard focus.
    /// </summary>
    private bool _focus = false;
    private bool _blink = false;

    private string _tooltip = "";
    private ToolTip _tip = new ToolTip();

    private Timer _timer = new Timer();

    public XCheckBox()
    {
      _color = base.ForeColor;

      _tip.UseAnimation = false;
      _tip.UseFading = false;

      _timer.Interval = 500;
      _timer.Tick += new System.EventHandler(_timer_Tick);
    }

    public void Blink(bool blink)
    {
      // Blink(true) starts a 500 ms toggle whose first red phase comes one tick later;
      // Blink(false) stops it and clears the phase so the normal color returns.
      _timer.Enabled = blink;
      if (!blink) _blink = false;
      ChangeColor();
    }
    private void ChangeColor()
    {
      Color c = _color;
      if (_blink) c = Color.Red;
      // Hover moves each channel halfway to white: red 255,0,0 becomes 255,127,127; alpha is kept.
      if (_focus)
      {
        double lvl = 0.5;
        double r = (255 - c.R) * lvl + c.R;
        double g = (255 - c.G) * lvl + c.G;
        double b = (255 - c.B) * lvl + c.B;
        c = Color.FromArgb(c.A, (int)r, (int)g, (int)b);
      }
      base.ForeColor = c;
    }
    private void _timer_Tick(object sender, System.EventArgs e)
    {
      _blink = !_blink;
      ChangeColor();
    }

    protected override void OnMouseEnter(System.EventArgs e)
    {
      _focus = true;
      ChangeColor();
      base.OnMouseEnter(e);
    }
    protected override void OnMouseHover(System.EventArgs e)
    {
      Common.ShowTooltip(this, _tooltip, _tip);
      base.OnMouseHover(e);
    }
    protected override void OnMouseLeave(System.EventArgs e)
    {
      _focus = false;
      ChangeColor();
      _tip.Hide(this);
      base.OnMouseLeave(e);
    }
    protected override void Dispose(bool disposing)
    {
      _timer.Dispose();
      _tip.Dispose();
      base.Dispose(disposing);
    }
  }
}
