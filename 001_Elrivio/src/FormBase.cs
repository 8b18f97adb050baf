/*
 * A borderless window that draws its own caption, border, icon, title, close and minimize buttons,
 * and answers hit tests itself so the system can move, size, close, minimize and maximize it.
 * WndProc and OnPaint build the same rectangles from _caption and _grip, so a change in one must
 * be matched in the other. Off Windows, a left-button press is hit-tested by sending WM_NCHITTEST
 * to itself, then moving or sizing runs by hand through the captured mouse messages. Subclasses
 * turn features off through _minimizing, _moving and _sizing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Elrivio
{
  public class FormBase : Form
  {
    private const int CS_DROPSHADOW = 131072;
    private const int WM_SETREDRAW = 11;
    private const int WM_NCHITTEST = 132;
    private const int WM_NCLBUTTONDOWN = 161;
    private const int WM_NCLBUTTONUP = 162;
    private const int WM_NCLBUTTONDBLCLK = 163;
    private const int WM_MOUSEMOVE = 512;
    private const int WM_LBUTTONDOWN = 513;
    private const int WM_LBUTTONUP = 514;

    // Mono's X11 driver gives a borderless form no non-client area: a press on the drawn caption or border comes as
    // WM_LBUTTONDOWN and WM_NCHITTEST is never asked, so there the form asks itself and moves or sizes by hand.
    private static readonly bool _x11 = Environment.OSVersion.Platform != PlatformID.Win32NT;
    /// <summary>
    /// _bounds is the form's screen rectangle at the press; _drag stays true from press to release
    /// while a manual move or size runs with the mouse captured.
    /// </summary>
    private Rectangle _bounds;
    private bool _drag;

    protected const int WM_ACTIVATE = 6;
    protected const int WA_ACTIVE = 1;

    protected const int HTCLIENT = 1;
    protected const int HTCAPTION = 2;
    protected const int HTMINBUTTON = 8;
    protected const int HTLEFT = 10;
    protected const int HTRIGHT = 11;
    protected const int HTTOP = 12;
    protected const int HTTOPLEFT = 13;
    protected const int HTTOPRIGHT = 14;
    protected const int HTBOTTOM = 15;
    protected const int HTBOTTOMLEFT = 16;
    protected const int HTBOTTOMRIGHT = 17;
    protected const int HTCLOSE = 20;

    /// <summary>
    /// Caption height and border width in pixels; Padding 3,23,3,3 is _grip on each side plus
    /// _caption on top, keeping child controls off the drawn frame.
    /// </summary>
    protected const int _caption = 20;
    protected const int _grip = 3;

    [DllImport("user32.dll")]
    private static extern IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wp, IntPtr lp);

    /// <summary>
    /// Each shadowed property repeats a constructor value in DefaultValue so the designer treats it
    /// as unchanged and does not write it out.
    /// </summary>
    [DefaultValue(FormBorderStyle.None)]
    public new FormBorderStyle FormBorderStyle
    {
      get { return base.FormBorderStyle; }
      set { base.FormBorderStyle = value; }
    }
    [DefaultValue(false)]
    public new bool ControlBox
    {
      get { return base.ControlBox; }
      set { base.ControlBox = value; }
    }
    [DefaultValue(FormStartPosition.Manual)]
    public new FormStartPosition StartPosition
    {
      get { return base.StartPosition; }
      set { base.StartPosition = value; }
    }
    [DefaultValue(typeof(Size), "60,40")]
    public new Size MinimumSize
    {
      get { return base.MinimumSize; }
      set { base.MinimumSize = value; }
    }
    [DefaultValue(typeof(Padding), "3,23,3,3")]
    public new Padding Padding
    {
      get { return base.Padding; }
      set { base.Padding = value; }
    }

    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams cp = base.CreateParams;
        cp.ClassStyle |= CS_DROPSHADOW;
        return cp;
      }
    }
    
    protected bool _minimizing = true;
    protected bool _moving = true;
    protected bool _sizing = true;

    protected bool _active = false;
    /// <summary>
    /// _ht keeps the hit-test code of the last non-client press; _point is where inside the form
    /// that press landed, used as the drag offset.
    /// </summary>
    protected int _ht = 0;

    protected Size _size = new Size();
    protected Point _point = new Point();

    public FormBase()
    {
      FormBorderStyle = FormBorderStyle.None;
      ControlBox = false;
      StartPosition = FormStartPosition.Manual;
      MinimumSize = new Size(60, 40);
      Padding = new Padding(_grip, _caption + _grip, _grip, _grip);
      SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
    }

    // ControlUpdate
    public static void BeginUpdate(Control control)
    {
      // wParam 0 stops the control from redrawing; every call needs a matching EndUpdate or the
      // control stays unpainted.
      SendMessage(control.Handle, WM_SETREDRAW, (IntPtr)0, IntPtr.Zero);
    }
    public static void EndUpdate(Control control)
    {
      SendMessage(control.Handle, WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
      // Changes made while redraw was off were never painted, so a full repaint is queued.
      control.Invalidate();
    }

    // Draw
    protected override void OnPaint(PaintEventArgs e)
    {
      // Window
      Rectangle rect = new Rectangle(0, _caption, Width, Height - _caption);
      // The client gradient starts below the caption; the caption gradient over the top _caption
      // rows is tinted by _active.
      using (LinearGradientBrush brush = new LinearGradientBrush(rect, Common.Color.WindowUp, Common.Color.WindowBottom, LinearGradientMode.Vertical))
      {
        e.Graphics.FillRectangle(brush, rect);
      }

      // Caption
      rect = new Rectangle(0, 0, Width - 1, _caption);
      using (LinearGradientBrush brush = new LinearGradientBrush(rect, _active ? Common.Color.ActiveUp : Common.Color.CaptionUp, _active ? Common.Color.ActiveBottom : Common.Color.CaptionBottom, LinearGradientMode.Vertical))
      {
        e.Graphics.FillRectangle(brush, rect);
      }

      // Border
      Pen pen = _active ? Common.Pen.BorderActive : Common.Pen.BorderInactive;
      rect = new Rectangle(0, 0, Width - 1, Height - 1);
      e.Graphics.DrawRectangle(pen, rect);
      e.Graphics.DrawLine(pen, 0, _caption, Width, _caption);

      // Close
      rect = new Rectangle(Width - _caption + 1, _grip - 1, _caption - _grip, _caption - _grip);
      // Close sits 2 px below the top: for Width 300 it spans x 281 to 297, size 17. The
      // visual-style renderer is reused for minimize by switching parameters; without visual
      // styles ControlPaint draws both.
      VisualStyleRenderer vsr = VisualStyleRenderer.IsSupported ? new VisualStyleRenderer(VisualStyleElement.Window.CloseButton.Normal) : null;
      if (vsr != null) vsr.DrawBackground(e.Graphics, rect); else ControlPaint.DrawCaptionButton(e.Graphics, rect, CaptionButton.Close, ButtonState.Flat);

      // Minimize
      if (_minimizing)
      {
        // One caption width left of close: Width 300 puts it at x 263.
        rect = new Rectangle(Width - _caption * 2 + _grip, _grip - 1, _caption - _grip, _caption - _grip);
        if (vsr == null) ControlPaint.DrawCaptionButton(e.Graphics, rect, CaptionButton.Minimize, ButtonState.Flat);
        else { vsr.SetParameters(VisualStyleElement.Window.MinButton.Normal);
        vsr.DrawBackground(e.Graphics, rect); }
      }

      // Icon
      using (Bitmap icon = Icon.ToBitmap()) e.Graphics.DrawImage(icon, new Rectangle(_grip - 1, _grip - 1, 16, 16));

      // Caption
      var strFormat = new StringFormat();
      strFormat.Alignment = StringAlignment.Near;
      strFormat.LineAlignment = StringAlignment.Center;
      strFormat.Trimming = StringTrimming.EllipsisCharacter;
      strFormat.FormatFlags = StringFormatFlags.NoWrap;
      // The title starts right of the icon at x = _caption and is cut with an ellipsis on one
      // line.
      e.Graphics.DrawString(Text, Font, Brushes.Black, new RectangleF(_caption, _grip - 1, Width - _caption * 2 - 4, 16), strFormat);
      strFormat.Dispose();
    }
    protected override void OnActivated(EventArgs e)
    {
      _active = true;
      Invalidate();
      base.OnActivated(e);
    }
    protected override void OnDeactivate(EventArgs e)
    {
      _active = false;
      Invalidate();
      base.OnDeactivate(e);
    }
    protected override void WndProc(ref Message m)
    {
      switch (m.Msg)
      {
        // Resizing Borders
        case WM_NCHITTEST:
          // lParam packs screen x in the low and y in the high 16 bits; the short casts keep
          // negative coordinates on monitors left of or above the primary one.
          Point pos = PointToClient(new Point((short)(m.LParam.ToInt64() & 0xFFFF), (short)(m.LParam.ToInt64() >> 16)));
          Rectangle rect;

          // Size
          if (_sizing && WindowState == FormWindowState.Normal)
          {
            // Left, Top
            rect = new Rectangle(0, 0, _caption / 3, _caption / 3);
            if (rect.Contains(pos))
            {
              m.Result = (IntPtr)HTTOPLEFT;
              return;
            }

            // Right, Top
            rect = new Rectangle(Width - _caption / 3, 0, _caption / 3, _caption / 3);
            if (rect.Contains(pos))
            {
              m.Result = (IntPtr)HTTOPRIGHT;
              return;
            }

            // Left, Bottom
            rect = new Rectangle(0, Height - _caption / 3, _caption / 3, _caption / 3);
            if (rect.Contains(pos))
            {
              m.Result = (IntPtr)HTBOTTOMLEFT;
              return;
            }

            // Right, Bottom
            rect = new Rectangle(Width - _caption / 3, Height - _caption / 3, _caption / 3, _caption / 3);
            if (rect.Contains(pos))
            {
              m.Result = (IntPtr)HTBOTTOMRIGHT;
              return;
            }

            // Top
            rect = new Rectangle(0, 0, Width, _grip);
            if (rect.Contains(pos))
            {
              m.Result = (IntPtr)HTTOP;
              return;
            }

            // Bottom
            rect = new Rectangle(0, Height - _grip, Width, _grip);
            if (rect.Contains(pos))
            {
              m.Result = (IntPtr)HTBOTTOM;
              return;
            }

            // Left
            rect = new Rectangle(0, 0, _grip, Height);
            if (rect.Contains(pos))
            {
              m.Result = (IntPtr)HTLEFT;
              return;
            }

            // Right
            rect = new Rectangle(Width - _grip, 0, _grip, Height);
            if (rect.Contains(pos))
            {
              m.Result = (IntPtr)HTRIGHT;
              return;
            }
          }

          // Close
          rect = new Rectangle(Width - _caption + 1, _grip - 1, _caption - _grip, _caption - _grip);
          // Buttons are tested after the size zones, so a border pixel over a button still sizes;
          // these rectangles match the ones drawn in OnPaint.
          if (rect.Contains(pos))
          {
            m.Result = (IntPtr)HTCLOSE;
            return;
          }

          // Minimize
          if (_minimizing)
          {
            rect = new Rectangle(Width - _caption * 2 + _grip, _grip - 1, _caption - _grip, _caption - _grip);
            if (rect.Contains(pos))
            {
              m.Result = (IntPtr)HTMINBUTTON;
              return;
            }
          }

          // Moving
          if (_moving)
          {
            // Anywhere else in the caption moves the form; a point matching nothing falls through
            // to the default hit test.
            rect = new Rectangle(0, 0, Width, _caption);
            if (rect.Contains(pos))
            {
              m.Result = (IntPtr)HTCAPTION;
              return;
            }
          }
          break;

        // Enable Click
        case WM_NCLBUTTONDOWN:
          // wParam holds the hit-test code; size and press offset are saved for a manual drag.
          // Close and minimize act on press, not release.
          _ht = ((int)m.WParam);
          _size = Size;
          _point = PointToClient(MousePosition);
          if (_ht == HTCLOSE) Close();
          if (_ht == HTMINBUTTON) WindowState = FormWindowState.Minimized;
          break;

        // Mono (X11): press, drag and release on the caption and border
        case WM_LBUTTONDOWN:
          if (!_x11) break;
          // The press is classified by running this WndProc on a synthetic WM_NCHITTEST carrying
          // the cursor's screen position packed like a real lParam.
          Message hit = Message.Create(m.HWnd, WM_NCHITTEST, IntPtr.Zero, (IntPtr)((MousePosition.Y << 16) | (MousePosition.X & 0xFFFF)));
          WndProc(ref hit);
          // HTCLIENT or less is an ordinary client click, left to the base.
          if ((int)hit.Result <= HTCLIENT) break;
          _bounds = Bounds;
          // Only the caption and the sizing codes HTLEFT to HTBOTTOMRIGHT (10 to 17) start a
          // captured drag; close and minimize just run the press branch.
          _drag = Capture = (int)hit.Result == HTCAPTION || (int)hit.Result >= HTLEFT && (int)hit.Result <= HTBOTTOMRIGHT;
          // Rewritten as a non-client press carrying the hit code, so the shared case records _ht
          // and _point and handles the buttons as on Windows.
          m = Message.Create(m.HWnd, WM_NCLBUTTONDOWN, hit.Result, m.LParam);
          goto case WM_NCLBUTTONDOWN;
        case WM_MOUSEMOVE:
          if (!_drag) break;
          Rectangle b = _bounds;
          // Deltas come from the bounds saved at the press, not the current ones, so they never
          // accumulate: form at X 100 pressed at client x 50, mouse now at screen x 170, gives dx
          // 20; a caption drag puts it at 120, a left-edge drag makes it 20 narrower. The move is
          // consumed, not passed on.
          int dx = MousePosition.X - b.X - _point.X, dy = MousePosition.Y - b.Y - _point.Y;
          if (_ht == HTCAPTION) b.Offset(dx, dy);
          if (_ht == HTLEFT || _ht == HTTOPLEFT || _ht == HTBOTTOMLEFT) { b.X += dx; b.Width -= dx; }
          if (_ht == HTRIGHT || _ht == HTTOPRIGHT || _ht == HTBOTTOMRIGHT) b.Width += dx;
          if (_ht == HTTOP || _ht == HTTOPLEFT || _ht == HTTOPRIGHT) { b.Y += dy; b.Height -= dy; }
          if (_ht == HTBOTTOM || _ht == HTBOTTOMLEFT || _ht == HTBOTTOMRIGHT) b.Height += dy;
          Bounds = b;
          return;
        case WM_LBUTTONUP:
          if (!_drag) break;
          _drag = Capture = false;
          // Raised by hand so handlers see the end of a manual move or size.
          OnResizeEnd(EventArgs.Empty);
          return;

        // DoubleClick
        case WM_NCLBUTTONDBLCLK:
          // The double click is consumed even when sizing is off, so it never reaches the default
          // handling.
          if (_sizing) WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
          return;
      }

      base.WndProc(ref m);
    }
  }
}
