using System;
using System.IO;
using System.Windows.Forms;

namespace ElrivioWS
{
    public static class App
    {
        #region Public properties

        /// <summary>
        /// Folder of the executable with a trailing separator: config.xml, error.log and *.lng live there.
        /// </summary>
        public static string PathRoot { get { return Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar; } }

        #endregion

        #region Private variables

        private static readonly object _lock = new object();

        #endregion

        #region Private methods

        /// <summary>
        /// Startup route for the software.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.ThreadException += (sender, e) => UnhandledException(e.Exception);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Config.Load();                      // config.xml
            Lng.Init();

            Application.Run(new FormMain());

            Config.Write();                     // config.xml
            Lng.Write();                        // default.lng, current.lng
        }

        /// <summary>
        /// Log unhandled exception and tell the user.
        /// </summary>
        /// <param name="e">Exception.</param>
        static void UnhandledException(Exception e)
        {
            Log("Unhandled exception", e);
            MessageBox.Show(Msg.Message.UnhandledException + "\n\n" + e.Message, Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Appends a time-stamped entry to error.log; never throws.
        /// </summary>
        public static void Log(string text, Exception ex)
        {
            try
            {
                lock (_lock)
                {
                    File.AppendAllText(PathRoot + "error.log",
                        string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}\r\n{2}\r\n\r\n", DateTime.Now, text, ex));
                }
            }
            catch { }
        }

        /// <summary>
        /// Add value to array.
        /// </summary>
        /// <typeparam name="T">Value type.</typeparam>
        /// <param name="array">Array to append to.</param>
        /// <param name="val">Value to append.</param>
        public static void ArrayAdd<T>(ref T[] array, T val)
        {
            if (array == null)
                array = new T[] { val };
            else
            {
                var tmp = new T[array.Length + 1];
                array.CopyTo(tmp, 0);
                tmp[tmp.Length - 1] = val;
                array = tmp;
            }
        }

        #endregion
    }
}
