/*
 * A round status light: red when State is false, green when true, and Pulse flashes it pale green
 * for one 100 ms timer tick, only while State is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Elrivio
{
  [DesignerCategory("Code")]
  public class XDiode : PictureBox
  {
    private Timer _timer = new Timer();
    private bool _pulse = false;
    private bool _state = false;

    [Description("Set state (green) or unset (red).")]
    public bool State
    {
      get { return _state; }
      set
      {
        _state = value;
        Invalidate();
      }
    }

    public XDiode()
    {
      SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
      _timer.Interval = 100;
      _timer.Tick += new EventHandler(_timer_Tick);
    }

    public void Pulse()
    {
      // A pulse while State is false does nothing.
      if (_state)
      {
        _timer.Start();
        _pulse = true;
        Invalidate();
      }
    }

    private void _timer_Tick(object sender, EventArgs e)
    {
      _timer.Stop();
      _pulse = false;
      Invalidate();
    }
    protected override void OnPaint(PaintEventArgs e)
    {
      e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
      e.Graphics.FillRectangle(Brushes.Transparent, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
      // A gray disc inset by 1 px forms a rim around the colored ellipse drawn 3 px smaller.
      e.Graphics.FillEllipse(Brushes.Gray, 1, 1, ClientSize.Width - 2, ClientSize.Height - 2);
      Rectangle rect = new Rectangle(0, 0, ClientSize.Width - 3, ClientSize.Height - 3);

      // Color
      Color color = _pulse ? Color.PaleGreen : _state ? Color.Green : Color.Red;
      // The gradient, from alpha 50 to the full color, is skipped when a side is 3 px or less,
      // since LinearGradientBrush cannot take an empty rectangle; the outline is still drawn.
      if (rect.Width > 0 && rect.Height > 0)
      using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.FromArgb(50, color), color, LinearGradientMode.ForwardDiagonal))
      {
        e.Graphics.FillEllipse(brush, rect);
      }
      e.Graphics.DrawEllipse(Pens.Black, rect);
    }
    protected override void Dispose(bool disposing)
    {
      _timer.Dispose();
      base.Dispose(disposing);
    }
  }
}
