/*
 * Keeps a static registry of tool-style child windows and controls them as a group. Each instance
 * appends itself to _forms when App.IsLng is true, and the static helpers hide, cascade, pin on
 * top or lock every registered window. When a move or border resize ends, any edge within 10
 * pixels of an edge of MainFormRectangle or of another visible child snaps onto it. Closing only
 * hides the window, so instances stay registered, and each visibility change is reported through
 * VisibilityChanged with the window's index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Common;

namespace Elrivio
{
    public class FormChild : FormBase
    {
        private const int WS_EX_TOOLWINDOW = 0x80;

        /// <summary>
        /// Snap target for the main window; until MainFormRectangle is set it is a 1x1 rectangle at
        /// the origin, whose edges still take part in snapping.
        /// </summary>
        private static Rectangle _mainFormRectangle = new Rectangle(0, 0, 1, 1);
        /// <summary>
        /// Each registration replaces this with a new array instead of changing it in place, so an
        /// array read earlier from Forms keeps its old contents.
        /// </summary>
        private static FormChild[] _forms = new FormChild[0];

        public static event VisibilityChangedDelegate VisibilityChanged;
        /// <summary>
        /// index is the window's position in Forms, or -1 when the window was never registered.
        /// </summary>
        public delegate void VisibilityChangedDelegate(int index, bool visible);

        [Browsable(false)]
        public static Rectangle MainFormRectangle
        {
            get { return _mainFormRectangle; }
            set { _mainFormRectangle = value; }
        }

        public static FormChild[] Forms
        {
            get { return _forms; }
        }

        public static void HideAll()
        {
            foreach (var item in _forms)
                item.Visible = false;
        }

        public static void OnTop(bool top)
        {
            foreach (var item in _forms)
                item.TopMost = top;
        }

        /// <summary>
        /// Cascades every registered window from x 0 and the given y in 20-pixel steps and makes
        /// each visible; for top 50, three windows land at (0,50), (20,70) and (40,90).
        /// </summary>
        public static void AutoArrange(int top)
        {
            int left = 0;
            foreach (var item in _forms)
            {
                item.Top = top;
                item.Left = left;
                item.Visible = true;
                top += 20;
                left += 20;
            }
        }

        /// <summary>
        /// Passing true clears the _moving and _sizing flags of every window; false sets them
        /// again.
        /// </summary>
        public static void Lock(bool value)
        {
            foreach (var item in _forms)
                item._moving = item._sizing = !value;
        }

        [DefaultValue(false)]
        public new bool ShowInTaskbar
        {
            get
            {
                return base.ShowInTaskbar;
            }
            set
            {
                base.ShowInTaskbar = value;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_TOOLWINDOW gives the window a tool-window frame, which Windows keeps out
                // of the taskbar and the Alt+Tab list.
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }

        public FormChild()
        {
            _minimizing = false;
            ShowInTaskbar = false;
            // Unregistered windows are never touched by the static helpers and report index -1.
            if (App.IsLng)
                FormRegister(this);
        }

        private static void FormRegister(FormChild form)
        {
            var list = new List<FormChild>(_forms);
            list.Add(form);
            _forms = list.ToArray();
        }

        private static int FormIndex(FormChild form)
        {
            for (int i = 0; i < _forms.Length; i++)
                if (_forms[i] == form)
                    return i;
            return -1;
        }

        protected override void OnResizeEnd(EventArgs e)
        {
            // Item1 is how far this window's left (or top) edge must move to reach a candidate
            // edge, and Item2 is how far its right (or bottom) edge must move. The main
            // rectangle's edges are always added, so First() always has an entry.
            var xEdges = new List<Tuple<int, int>>();
            xEdges.Add(new Tuple<int, int>(_mainFormRectangle.Left - Left, _mainFormRectangle.Left - Right));
            xEdges.Add(new Tuple<int, int>(_mainFormRectangle.Right - Left, _mainFormRectangle.Right - Right));
            foreach (var form in _forms)
                if (form != this && form.Visible)
                {
                    xEdges.Add(new Tuple<int, int>(form.Left - Left, form.Left - Right));
                    xEdges.Add(new Tuple<int, int>(form.Right - Left, form.Right - Right));
                }

            var yEdges = new List<Tuple<int, int>>();
            yEdges.Add(new Tuple<int, int>(_mainFormRectangle.Top - Top, _mainFormRectangle.Top - Bottom));
            yEdges.Add(new Tuple<int, int>(_mainFormRectangle.Bottom - Top, _mainFormRectangle.Bottom - Bottom));
            foreach (var form in _forms)
                if (form != this && form.Visible)
                {
                    yEdges.Add(new Tuple<int, int>(form.Top - Top, form.Top - Bottom));
                    yEdges.Add(new Tuple<int, int>(form.Bottom - Top, form.Bottom - Bottom));
                }

            // On a caption drag the nearest edge per side is chosen by absolute offset and used if
            // under 10 pixels; a right snap overrides a left one and a bottom snap a top one. For
            // example, Left 95 against a main Left of 100 gives Item1 5, so X becomes 100.
            if (_ht == HTCAPTION)
            {
                var location = Location;
                var left = xEdges.OrderBy(item => Math.Abs(item.Item1)).First();
                if (Math.Abs(left.Item1) < 10)
                    location.X = Left + left.Item1;
                var right = xEdges.OrderBy(item => Math.Abs(item.Item2)).First();
                if (Math.Abs(right.Item2) < 10)
                    location.X = Left + right.Item2;
                var top = yEdges.OrderBy(item => Math.Abs(item.Item1)).First();
                if (Math.Abs(top.Item1) < 10)
                    location.Y = Top + top.Item1;
                var bottom = yEdges.OrderBy(item => Math.Abs(item.Item2)).First();
                if (Math.Abs(bottom.Item2) < 10)
                    location.Y = Top + bottom.Item2;

                Location = location;
            }

            // On a border drag only the grabbed edges snap. A left or top snap moves the location
            // and shrinks the size by the same offset so the far edge stays put: Left 95, Width
            // 300 and offset 5 give X 100 and Width 295.
            if (_ht >= HTLEFT && _ht <= HTBOTTOMRIGHT)
            {
                var size = Size;
                var location = Location;
                var left = xEdges.OrderBy(item => Math.Abs(item.Item1)).First();
                if (Math.Abs(left.Item1) < 10 && (_ht == HTLEFT || _ht == HTTOPLEFT || _ht == HTBOTTOMLEFT))
                {
                    location.X = Left + left.Item1;
                    size.Width = Width - left.Item1;
                }
                var right = xEdges.OrderBy(item => Math.Abs(item.Item2)).First();
                if (Math.Abs(right.Item2) < 10 && (_ht == HTRIGHT || _ht == HTTOPRIGHT || _ht == HTBOTTOMRIGHT))
                    size.Width = Width + right.Item2;
                var top = yEdges.OrderBy(item => Math.Abs(item.Item1)).First();
                if (Math.Abs(top.Item1) < 10 && (_ht == HTTOP || _ht == HTTOPLEFT || _ht == HTTOPRIGHT))
                {
                    location.Y = Top + top.Item1;
                    size.Height = Height - top.Item1;
                }
                var bottom = yEdges.OrderBy(item => Math.Abs(item.Item2)).First();
                if (Math.Abs(bottom.Item2) < 10 && (_ht == HTBOTTOM || _ht == HTBOTTOMLEFT || _ht == HTBOTTOMRIGHT))
                    size.Height = Height + bottom.Item2;

                Size = size;
                Location = location;
            }

            base.OnResizeEnd(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The close is cancelled and the window is hidden instead, after being returned to
            // Normal state.
            e.Cancel = true;
            WindowState = FormWindowState.Normal;
            Visible = false;
            base.OnClosing(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (VisibilityChanged != null)
                VisibilityChanged(FormIndex(this), Visible);
            base.OnVisibleChanged(e);
        }
    }
}
