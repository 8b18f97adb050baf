/*
 * A button that grows and shrinks with its text, at least 75 px wide with the image before the
 * text, shows its Tooltip through Common.ShowTooltip on hover, and clicks on Space or Enter at key
 * down.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Elrivio
{
  [DesignerCategory("Code")]
  public class XButton : Button, Common.ITooltip
  {
    /// <summary>
    /// DefaultValue mirrors each constructor setting so the designer treats it as unchanged.
    /// </summary>
    [DefaultValue(typeof(Size), "75, 0")]
    public new Size MinimumSize
    {
      get { return base.MinimumSize; }
      set { base.MinimumSize = value; }
    }
    [DefaultValue(ContentAlignment.MiddleLeft)]
    public new ContentAlignment ImageAlign
    {
      get { return base.ImageAlign; }
      set { base.ImageAlign = value; }
    }
    [DefaultValue(TextImageRelation.ImageBeforeText)]
    public new TextImageRelation TextImageRelation
    {
      get { return base.TextImageRelation; }
      set { base.TextImageRelation = value; }
    }
    [DefaultValue(true)]
    public new bool AutoSize
    {
      get { return base.AutoSize; }
      set { base.AutoSize = value; }
    }
    [DefaultValue(AutoSizeMode.GrowAndShrink)]
    public new AutoSizeMode AutoSizeMode
    {
      get { return base.AutoSizeMode; }
      set { base.AutoSizeMode = value; }
    }
    [Description("Tooltip.")]
    [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
    [DefaultValue("")]
    public string Tooltip
    {
      get { return _tooltip; }
      set { _tooltip = value; }
    }

    /// <summary>
    /// Its own ToolTip, with animation and fading turned off in the constructor, hidden again when
    /// the mouse leaves.
    /// </summary>
    private string _tooltip = "";
    private ToolTip _tip = new ToolTip();

    public XButton()
    {
      MinimumSize = new Size(75, 0);
      ImageAlign = ContentAlignment.MiddleLeft;
      TextImageRelation = TextImageRelation.ImageBeforeText;
      AutoSize = true;
      AutoSizeMode = AutoSizeMode.GrowAndShrink;

      _tip.UseAnimation = false;
      _tip.UseFading = false;
    }

    /// <summary>
    /// Hover shows the text from Tooltip; leaving hides it, so each hover shows it anew.
    /// </summary>
    protected override void OnMouseHover(System.EventArgs e)
    {
      Common.ShowTooltip(this, _tooltip, _tip);
      base.OnMouseHover(e);
    }
    protected override void OnMouseLeave(System.EventArgs e)
    {
      _tip.Hide(this);
      base.OnMouseLeave(e);
    }
    protected override void OnKeyDown(KeyEventArgs kevent)
    {
      // Space and Return click at once through PerformClick; SuppressKeyPress keeps KeyPress from
      // being raised and the key never reaches the base handler. Other keys go to the base.
      if (kevent.KeyCode == Keys.Space || kevent.KeyCode == Keys.Return)
      {
        kevent.SuppressKeyPress = true;
        PerformClick();
      }
      else base.OnKeyDown(kevent);
    }
    protected override void Dispose(bool disposing)
    {
      _tip.Dispose();
      base.Dispose(disposing);
    }
  }
}
