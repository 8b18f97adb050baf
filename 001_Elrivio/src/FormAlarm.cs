/*
 * Shows modal alarm windows on the main form's UI thread. Each window sits 20 px further down and
 * right than the last, has an enlarged blinking label, and runs a 400 ms timer that calls
 * ElrivioCom.Alarm until it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elrivio
{
  /// <summary>
  /// To be used for managing of alarms:
  /// - playing of alarm sound;
  /// - showing blinking window.
  /// </summary>
  public partial class FormAlarm : FormPopup
  {
    private static int _left;
    private static int _top;

    /// <summary>
    /// Shows an alarm window.
    /// </summary>
    /// <param name="text">Text to be shown.</param>
    public static void Alarm(string text)
    {
      // BeginInvoke lets any thread raise an alarm. An open alarm's modal loop still runs posted
      // callbacks, so later alarms open on top of it.
      App.FormMain.BeginInvoke(new Action(() =>
      {
        FormAlarm form = new FormAlarm();

        // Update position to verify that alarming window is visible entirely
        _left += 20; _top += 20;
        // Once the offset passes the window size, the cascade starts again at 20, 20.
        if (_left > form.Width || _top > form.Height) _left = _top = 20;
        form.xLabel.Text = text; form.Location = new Point(_left, _top);

        using (form) form.ShowDialog(App.FormMain);
      }));
    }

    public FormAlarm()
    {
      InitializeComponent();
      Lng.ParentAdd(this, components);

      // When App.IsLng is false, the form keeps only its designer layout.
      if (!App.IsLng) return;

      Help.Subscribe(this);

      // Apply a designer properties
      Icon = Res.CreateIcon("elrivio.ico");
      pictureBox.Image = Res.GetImage("Images.alarm.png");

      // Set window initial size (for the next alarm)
      Width = SystemInformation.WorkingArea.Width / 2;
      // Both sizes are half the working area, and Alarm compares its cascade offset against them.
      Height = SystemInformation.WorkingArea.Height / 2;

      // Create and start blinking
      xLabel.Font = new Font(xLabel.Font.FontFamily, xLabel.Font.Size * 3);
      xLabel.Blink(true);
    }

    private void FormAlarm_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Stop alarm sound
      timer.Stop();

      // Removes the Lng registration made in the constructor.
      Lng.ParentDelete(this);
    }

    private void timer_Tick(object sender, EventArgs e)
    {
      ElrivioCom.Alarm();
    }
  }
} // namespace Elrivio
