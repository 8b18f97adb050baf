using System;
using System.Windows.Forms;

namespace Elrivio
{
    // SKELETON: compile-only signatures, replaced by the real class.
    public static class Lng
    {
        public static string Locale { get { return ""; } set { } }
        public static string[] GetLocales { get { return new string[] { "" }; } }
        public static bool IsDefault(string locale) { return string.IsNullOrEmpty(locale); }
        public static string LanguageName(string locale) { return locale; }
        public static void ParentAdd(Control parent, System.ComponentModel.IContainer container) { }
        public static void ParentDelete(Control parent) { }
        public static void ParentsClear() { }
        public static void Write() { }
    }
}
