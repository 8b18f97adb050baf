using System;
using System.Windows.Forms;

namespace Elrivio
{
    /// <summary>
    /// Error log: Logs/error.log.
    /// </summary>
    public static class Error
    {
        private static Control _invoke;
        private static readonly object _lock = new object();

        /// <summary>
        /// Fixe l'objet a invoker.
        /// </summary>
        public static void SetInvoke(Control control)
        {
            _invoke = control;
        }

        /// <summary>
        /// Appends a time-stamped entry to the error log; never throws.
        /// </summary>
        public static void Log(string text, Exception ex)
        {
            try
            {
                lock (_lock)
                {
                    System.IO.Directory.CreateDirectory(App.PathLog);
                    System.IO.File.AppendAllText(System.IO.Path.Combine(App.PathLog, "error.log"),
                        string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}\r\n{2}\r\n\r\n", DateTime.Now, text, ex));
                }
            }
            catch { }
        }
    }
}
