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

        private static Rectangle _mainFormRectangle = new Rectangle(0, 0, 1, 1);
        private static FormChild[] _forms = new FormChild[0];

        public static event VisibilityChangedDelegate VisibilityChanged;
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
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }

        public FormChild()
        {
            _minimizing = false;
            ShowInTaskbar = false;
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
            var items = new List<Tuple<int, int>>();
            items.Add(new Tuple<int, int>(_mainFormRectangle.Left - Left, _mainFormRectangle.Left - Right));
            items.Add(new Tuple<int, int>(_mainFormRectangle.Right - Left, _mainFormRectangle.Right - Right));
            foreach (var i in _forms)
                if (i != this && i.Visible)
                {
                    items.Add(new Tuple<int, int>(i.Left - Left, i.Left - Right));
                    items.Add(new Tuple<int, int>(i.Right - Left, i.Right - Right));
                }

            var bitems = new List<Tuple<int, int>>();
            bitems.Add(new Tuple<int, int>(_mainFormRectangle.Top - Top, _mainFormRectangle.Top - Bottom));
            bitems.Add(new Tuple<int, int>(_mainFormRectangle.Bottom - Top, _mainFormRectangle.Bottom - Bottom));
            foreach (var i in _forms)
                if (i != this && i.Visible)
                {
                    bitems.Add(new Tuple<int, int>(i.Top - Top, i.Top - Bottom));
                    bitems.Add(new Tuple<int, int>(i.Bottom - Top, i.Bottom - Bottom));
                }

            if (_ht == 2)
            {
                var location = Location;
                var ls = items.OrderBy(item => Math.Abs(item.Item1)).First();
                if (Math.Abs(ls.Item1) < 10)
                    location.X = Left + ls.Item1;
                var re = items.OrderBy(item => Math.Abs(item.Item2)).First();
                if (Math.Abs(re.Item2) < 10)
                    location.X = Left + re.Item2;
                var to = bitems.OrderBy(item => Math.Abs(item.Item1)).First();
                if (Math.Abs(to.Item1) < 10)
                    location.Y = Top + to.Item1;
                var bo = bitems.OrderBy(item => Math.Abs(item.Item2)).First();
                if (Math.Abs(bo.Item2) < 10)
                    location.Y = Top + bo.Item2;

                Location = location;
            }

            if (_ht >= 10 && _ht <= 17)
            {
                var size = Size;
                var location = Location;
                var ls = items.OrderBy(item => Math.Abs(item.Item1)).First();
                if (Math.Abs(ls.Item1) < 10 && (_ht == 10 || _ht == 13 || _ht == 16))
                {
                    location.X = Left + ls.Item1;
                    size.Width = Width - ls.Item1;
                }
                var re = items.OrderBy(item => Math.Abs(item.Item2)).First();
                if (Math.Abs(re.Item2) < 10 && (_ht == 11 || _ht == 14 || _ht == 17))
                    size.Width = Width + re.Item2;
                var to = bitems.OrderBy(item => Math.Abs(item.Item1)).First();
                if (Math.Abs(to.Item1) < 10 && (_ht == 12 || _ht == 13 || _ht == 14))
                {
                    location.Y = Top + to.Item1;
                    size.Height = Height - to.Item1;
                }
                var bo = bitems.OrderBy(item => Math.Abs(item.Item2)).First();
                if (Math.Abs(bo.Item2) < 10 && (_ht == 15 || _ht == 16 || _ht == 17))
                    size.Height = Height + bo.Item2;

                Size = size;
                Location = location;
            }

            base.OnResizeEnd(e);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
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
