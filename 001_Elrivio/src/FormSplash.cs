/*
 * Runs a fading splash window on its own background thread with its own modal message loop, while
 * static methods called from the startup thread drive it. SplashShow blocks until the fade-in
 * finishes. SplashText and SplashHide marshal commands onto the splash thread with BeginInvoke,
 * and SplashHide blocks until the fade-out reaches zero before it asks the form to close. Static
 * flags shared by the two threads carry the fade progress, so SplashShow must return before the
 * other methods are called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Elrivio {
	/// <summary>
	/// Form splash displayed at application startup .
	/// </summary>
	public class FormSplash : Form
	{
		private System.Windows.Forms.Timer timerShow;
		private Label labelText;
		private System.Windows.Forms.Timer timerHide;
		private static FormSplash _instance = null;
		private static bool _shown = false;
		private static bool _hidden = false;
		private delegate void ProcessCommandDelegate(int command, string message);
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Show splash.
		/// </summary>
		public static void SplashShow()
		{
            // The thread is a background thread, so it does not keep the process alive.
            Thread thread = new Thread(CreateSplash);
            thread.IsBackground = true;
			thread.Start();
			while (!_shown) Thread.Sleep(0);
		}

		/// <summary>
		/// Start hide timer.
		/// </summary>
		public static void SplashHide()
		{
			ProcessCommandDelegate command = _instance.ProcessCommand;
			// Command 0 starts the fade-out on the splash thread, and command 1 closes the form
			// only after _hidden is set.
			_instance.BeginInvoke(command, 0, "");
			while (!_hidden) Thread.Sleep(0); 
			_instance.BeginInvoke(command, 1, "");
		}

		/// <summary>
		/// Show text.
		/// </summary>
		public static void SplashText(String text)
		{
			ProcessCommandDelegate command = _instance.ProcessCommand;
			_instance.BeginInvoke(command, 2, text);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public FormSplash()
		{
			InitializeComponent();
			_instance = this;
			BackgroundImage = Res.GetImage("Images.splash.jpg");
			// The window takes the size of the splash image and starts fully transparent until
			// timerShow fades it in.
			ClientSize = BackgroundImage.Size;
			Opacity = 0;
		}

		/// <summary>
		/// Create form.
		/// </summary>
		private static void CreateSplash()
		{
			FormSplash form = new FormSplash();
			// ShowDialog gives this thread its own message loop, which serves the BeginInvoke
			// calls.
			using (form) form.ShowDialog();
		}

		/// <summary>
		/// Process command.
		/// </summary>
		/// <param name="command">0:Hide;1:Close;2:Text</param>
		/// <param name="message"></param>
		private void ProcessCommand(int command, string message)
		{
			switch (command)
			{
				case 0: timerHide.Start(); break;
				case 1: Close(); break;
				case 2: labelText.Text = message; break;
			}
		}
		
		/// <summary>
		/// When fade is finished - close window.
		/// </summary>
		private void timerFade_Tick(object sender, EventArgs e)
		{
			if (Opacity == 0) Close();
		}

		/// <summary>
		/// Fade in timer tick.
		/// </summary>
		private void timerShow_Tick(object sender, EventArgs e)
		{
			// Form clamps Opacity to 0..1, so after 50 steps of 0.02 the value reaches exactly 1.
			Opacity += 0.02;
			if (Opacity == 1)
			{
				timerShow.Stop();
                _shown = true;
			}
		}

		/// <summary>
		/// Fade out timer tick.
		/// </summary>
		private void timerHide_Tick(object sender, EventArgs e)
		{
			// From 1, 33 steps of 0.03 leave about 0.01, and the 34th step clamps to 0.
			Opacity -= 0.03;
			if (Opacity == 0)
			{
				timerHide.Stop();
				_hidden = true;
			}
		}

		/// <summary>
		/// Dispose resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timerShow = new System.Windows.Forms.Timer(this.components);
			this.labelText = new System.Windows.Forms.Label();
			this.timerHide = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timerShow
			// 
			this.timerShow.Enabled = true;
			this.timerShow.Interval = 5;
			this.timerShow.Tick += new System.EventHandler(this.timerShow_Tick);
			// 
			// labelText
			// 
			this.labelText.AutoSize = true;
			this.labelText.BackColor = System.Drawing.Color.Transparent;
			this.labelText.Location = new System.Drawing.Point(64, 240);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(0, 13);
			this.labelText.TabIndex = 0;
			// 
			// timerHide
			// 
			this.timerHide.Interval = 5;
			this.timerHide.Tick += new System.EventHandler(this.timerHide_Tick);
			// 
			// FormSplash
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(338, 307);
			this.Controls.Add(this.labelText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormSplash";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
