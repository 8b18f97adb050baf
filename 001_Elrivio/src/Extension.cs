using System;

namespace Elrivio
{
    /// <summary>
    /// Extension methods.
    /// </summary>
    public static class Extension
    {
        /// <summary>
        /// string.Format shortcut.
        /// </summary>
        public static string F(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>
        /// Seconds as time text, as XTextBox.SetTime shows it.
        /// </summary>
        public static string ToTime(this int seconds)
        {
            return seconds >= 3600 ? String.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, (seconds % 3600) / 60, seconds % 60) :
                seconds >= 60 ? String.Format("{0:00}:{1:00}", (seconds % 3600) / 60, seconds % 60) :
                seconds.ToString();
        }
    }
}
