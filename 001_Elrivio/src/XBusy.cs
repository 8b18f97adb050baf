/*
 * A busy spinner: while Running, a 100 ms timer steps a counter through 12 positions and each tick
 * repaints nine fading spokes rotated by that counter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Elrivio
{
  [DesignerCategory("Code")]
  public class XBusy : PictureBox
  {
    [DefaultValue(typeof(Color), "Transparent")]
    public new Color BackColor
    {
      get { return base.BackColor; }
      set { base.BackColor = value; }
    }
    [Browsable(false)]
    public bool Running
    {
      // Running is the timer's own state; setting it repaints so a stopped control is left blank.
      get { return _timer.Enabled; }
      set
      {
        _timer.Enabled = value;
        Invalidate();
      }
    }

    private Timer _timer = new Timer();
    private int _counter = 0;

    public XBusy()
    {
      SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
      BackColor = Color.Transparent;
      _timer.Interval = 100;
      _timer.Tick += new EventHandler(_timer_Tick);
    }

    private void _timer_Tick(object sender, EventArgs e)
    {
      _counter++;
      // Twelve steps of π/6 make one full turn every 1.2 s.
      if (_counter == 12) _counter = 0;
      Invalidate();
    }
    protected override void OnPaint(PaintEventArgs e)
    {
      e.Graphics.FillRectangle(Brushes.Transparent, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);

      if (Running)
      {
        // The radius is half the shorter side; spokes run from radius/5 to radius - radius/5, e.g.
        // 40x30 gives 15, so 3 to 12 px from the center.
        int radius = ClientSize.Width > ClientSize.Height ? ClientSize.Height / 2 : ClientSize.Width / 2;
        for (int i = 1; i < 10; i++)
        {
          // Alpha 25·i fades the spokes from 25 up to 225 around the circle.
          using (Pen pen = new Pen(Color.FromArgb(25 * i, Color.Gray), 2))
          {
            e.Graphics.DrawLine(pen,
              (int)(ClientSize.Width / 2 + Math.Sin((Math.PI / 6) * (i + _counter)) * radius / 5),
              (int)(ClientSize.Height / 2 + Math.Cos((Math.PI / 6) * (i + _counter)) * radius / 5),
              (int)(ClientSize.Width / 2 + Math.Sin((Math.PI / 6) * (i + _counter)) * (radius - radius / 5)),
              (int)(ClientSize.Height / 2 + Math.Cos((Math.PI / 6) * (i + _counter)) * (radius - radius / 5)));
          }
        }
      }
    }
    protected override void Dispose(bool disposing)
    {
      _timer.Dispose();
      base.Dispose(disposing);
    }
  }
}
