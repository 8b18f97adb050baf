/*
 * List view preset to a details view with full-row selection, fixed headers and a selection that
 * stays visible when unfocused. It selects all items on Ctrl+A through a raw LVM_SETITEMSTATE
 * message and extends the selection while dragging with the left button. It applies the Explorer
 * theme on Windows NT platforms and, outside virtual mode, refuses column resizing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Elrivio
{
    [DesignerCategory("Code")]
    public class XListView : ListView
    {
        [DefaultValue(BorderStyle.FixedSingle)]
        public new BorderStyle BorderStyle { get { return base.BorderStyle; } set { base.BorderStyle = value; } }
        [DefaultValue(true)]
        public new bool FullRowSelect { get { return base.FullRowSelect; } set { base.FullRowSelect = value; } }
        [DefaultValue(View.Details)]
        public new View View { get { return base.View; } set { base.View = value; } }
        [DefaultValue(ColumnHeaderStyle.Nonclickable)]
        public new ColumnHeaderStyle HeaderStyle { get { return base.HeaderStyle; } set { base.HeaderStyle = value; } }
        [DefaultValue(false)]
        public new bool HideSelection { get { return base.HideSelection; } set { base.HideSelection = value; } }

        /// <summary>
        /// Sequential layout with Auto charset lets the struct marshal as the native list-view item
        /// record that SendMessageLVItem passes by reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct LVITEM
        {
            public int mask;
            public int iItem;
            public int iSubItem;
            public int state;
            public int stateMask;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string pszText;
            public int cchTextMax;
            public int iImage;
            public IntPtr lParam;
            public int iIndent;
            public int iGroupId;
            public int cColumns;
            public IntPtr puColumns;
        }

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessageLVItem(IntPtr hWnd, int msg, int wParam, ref LVITEM lvi);
        [DllImport("uxtheme.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        internal static extern Int32 SetWindowTheme(IntPtr hWnd, String appName, String partList);

        const int WM_ERASEBKGND = 0x14;
        const int LVM_FIRST = 0x1000;
        const int LVM_SETITEMSTATE = LVM_FIRST + 43;

        public void SelectAll()
        {
            LVITEM item = new LVITEM();
            // stateMask limits the change to bit 2, and state sets that bit, so other state bits
            // are left as they are.
            item.stateMask = 2;
            item.state = 2;
            // An item index of -1 applies the state to every item in one message.
            SendMessageLVItem(Handle, LVM_SETITEMSTATE, -1, ref item);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The theme is applied only on Win32NT platforms, after the base handler has created
            // the handle.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) SetWindowTheme(this.Handle, "explorer", null);
        }

        //##Main Section

        public XListView()
        {
            // EnableNotifyMessage is required for OnNotifyMessage to be called.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.EnableNotifyMessage, true);
            BorderStyle = BorderStyle.FixedSingle;
            FullRowSelect = true;
            View = View.Details;
            HeaderStyle = ColumnHeaderStyle.Nonclickable;
            HideSelection = false;
        }

        public void SizeContent()
        {
            BeginUpdate();
            // Columns are sized to their header text, then the last column is set to 1 pixel wide,
            // all inside one BeginUpdate/EndUpdate pair so the list redraws once.
            AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            if (Columns.Count > 0)
                Columns[Columns.Count - 1].Width = 1;
            EndUpdate();
        }

        //##Override Section

        protected override void OnNotifyMessage(Message m)
        {
            if (m.Msg == WM_ERASEBKGND)
                return; // ignore
            base.OnNotifyMessage(m);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Control)
                SelectAll();
            base.OnKeyDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // While the left button is held, each item the pointer crosses is selected.
            if (MouseButtons == MouseButtons.Left)
            {
                ListViewItem item = HitTest(e.Location).Item;
                if (item != null)
                    item.Selected = true;
            }
            base.OnMouseMove(e);
        }

        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            // In virtual mode the method does nothing, not even calling the base, so the resize
            // proceeds and no ColumnWidthChanging event is raised. Otherwise the change is
            // cancelled and the old width kept.
            if (!VirtualMode)
            {
                e.Cancel = true;
                e.NewWidth = Columns[e.ColumnIndex].Width;
                base.OnColumnWidthChanging(e);
            }
        }
    }
}
