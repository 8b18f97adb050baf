/*
 * A context menu whose item tooltips come from one private ToolTip shown under the menu, with the
 * built-in ShowItemToolTips turned off; AddItem and AddSeparator build entries in one call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Elrivio
{
  [DesignerCategory("Code")]
  public class XContextMenuStrip : ContextMenuStrip
  {
    /// <summary>
    /// DefaultValue matches Init, which turns the built-in item tooltips off.
    /// </summary>
    [DefaultValue(false)]
    public new bool ShowItemToolTips
    {
      get
      {
        return base.ShowItemToolTips;
      }
      set
      {
        base.ShowItemToolTips = value;
      }
    }

    public ToolStripMenuItem AddItem(string text, string tooltip, EventHandler click, bool enable = true, bool check = false)
    {
      ToolStripMenuItem item = Items.Add(text) as ToolStripMenuItem;
      item.ToolTipText = tooltip;
      item.Click += click;
      item.Enabled = enable;
      item.Checked = check;
      return item;
    }
    public void AddSeparator()
    {
      Items.Add(new ToolStripSeparator());
    }

    private ToolTip _toolTip = new ToolTip();

    public XContextMenuStrip()
    {
      Init();
    }
    public XContextMenuStrip(System.ComponentModel.IContainer c) : base(c)
    {
      Init();
    }

    /// <summary>
    /// Shared by both constructors.
    /// </summary>
    private void Init()
    {
      ShowItemToolTips = false;
      _toolTip.UseAnimation = false;
      _toolTip.UseFading = false;
    }

    protected override void OnItemAdded(ToolStripItemEventArgs e)
    {
      base.OnItemAdded(e);

      // Every menu item added, by AddItem or directly, gets the hover and leave handlers;
      // separators and other item kinds do not.
      if (e.Item is ToolStripMenuItem)
      {
        ToolStripMenuItem item = e.Item as ToolStripMenuItem;
        item.MouseHover += new EventHandler(item_MouseHover);
        item.MouseLeave += new EventHandler(item_MouseLeave);
      }
    }
    private void item_MouseHover(object sender, EventArgs e)
    {
      // The tooltip appears at the menu's bottom-left, x 0 and y Height relative to the menu, not
      // to the item.
      _toolTip.Show((sender as ToolStripMenuItem).ToolTipText, this, 0, Height);
    }
    private void item_MouseLeave(object sender, EventArgs e)
    {
      _toolTip.Hide(this);
    }

    protected override void Dispose(bool disposing)
    {
      _toolTip.Dispose();
      base.Dispose(disposing);
    }
  }
}
