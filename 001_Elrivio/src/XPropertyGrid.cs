/*
 * A PropertyGrid with its toolbar hidden and its right-click menu replaced by a five-item strip.
 * The items toggle sorting and the description pane, expand or collapse all items, and reset the
 * selected property. Texts, check marks and the Reset item's enabled state are filled in each time
 * the menu opens. This means the menu follows the current language and the grid's state rather
 * than its state at construction.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Elrivio
{
  /// <summary>
  /// Property grid without toolbar; its right-click menu sorts, expands, collapses, shows the description and resets.
  /// </summary>
  [DesignerCategory("Code")]
  public class XPropertyGrid : PropertyGrid
  {
    /// <summary>
    /// The attribute matches the constructor's value, so the designer leaves the default
    /// unserialized.
    /// </summary>
    [DefaultValue(false)]
    public new bool ToolbarVisible { get { return base.ToolbarVisible; } set { base.ToolbarVisible = value; } }

    private XContextMenuStrip _menu = new XContextMenuStrip();
    private ToolStripMenuItem _category, _expand, _collapse, _description, _reset;

    public XPropertyGrid()
    {
      ToolbarVisible = false;
      // Checked still holds the value set in _menu_Opening. Clicking while categorized switches to
      // alphabetical, and clicking otherwise switches back to categorized.
      _category = _menu.AddItem("", "", (s, e) => PropertySort = _category.Checked ? PropertySort.Alphabetical : PropertySort.CategorizedAlphabetical);
      _expand = _menu.AddItem("", "", (s, e) => ExpandAllGridItems());
      _collapse = _menu.AddItem("", "", (s, e) => CollapseAllGridItems());
      _menu.AddSeparator();
      _description = _menu.AddItem("", "", (s, e) => HelpVisible = !HelpVisible);
      // Refresh redraws the grid so the reset value is shown.
      _reset = _menu.AddItem("", "", (s, e) => { ResetSelectedProperty(); Refresh(); });
      _menu.Opening += new CancelEventHandler(_menu_Opening);
      ContextMenu = null; // Mono's own Reset/Description menu would win over the strip
      ContextMenuStrip = _menu;
    }

    private void _menu_Opening(object sender, CancelEventArgs e)
    {
      // Texts follow the language, checks and Reset follow the grid
      Set(_category, Msg.Control.XPropertyGrid.Menu.Category, Msg.Control.XPropertyGrid.Tooltip.Category);
      Set(_expand, Msg.Control.XPropertyGrid.Menu.Expand, Msg.Control.XPropertyGrid.Tooltip.Expand);
      Set(_collapse, Msg.Control.XPropertyGrid.Menu.Collapse, Msg.Control.XPropertyGrid.Tooltip.Collapse);
      Set(_description, Msg.Control.XPropertyGrid.Menu.Description, Msg.Control.XPropertyGrid.Tooltip.Description);
      Set(_reset, Msg.Control.XPropertyGrid.Menu.Reset, Msg.Control.XPropertyGrid.Tooltip.Reset);
      // Both categorized sort modes show as checked; Alphabetical and NoSort do not.
      _category.Checked = PropertySort != PropertySort.Alphabetical && PropertySort != PropertySort.NoSort;
      _description.Checked = HelpVisible;
      GridItem item = SelectedGridItem;
      // Reset is offered only when a property row is selected and its descriptor says the selected
      // object's value can be reset.
      _reset.Enabled = item != null && item.PropertyDescriptor != null && SelectedObject != null && item.PropertyDescriptor.CanResetValue(SelectedObject);
    }

    private static void Set(ToolStripMenuItem item, string text, string tooltip)
    {
      item.Text = text;
      item.ToolTipText = tooltip;
    }

    protected override void Dispose(bool disposing)
    {
      // The strip is created and owned here, so it is disposed with the grid.
      if (disposing) _menu.Dispose();
      base.Dispose(disposing);
    }
  }
}
