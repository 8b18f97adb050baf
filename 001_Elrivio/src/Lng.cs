/*
 * Keeps every localisable text of the program in two key/value tables: the defaults, recorded the
 * first time each text is seen, and the translations, read from the folder of the chosen locale.
 * Forms register through ParentAdd with their container, which records defaults keyed by the
 * dotted chain of control names. Setting Locale reloads the translation table and rewrites the
 * public static strings of Msg and the texts of every registered, undisposed form. ParentsClear
 * ends the recording phase and has Write save the defaults, one file per form plus Errors and Misc
 * for Msg. The parent and container lists are parallel: entry i of one always belongs to entry i
 * of the other.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

#endregion
namespace Elrivio
{
    /// <summary>
    /// Language localisation: default texts of Msg and of the forms go to Lng/*.Lng (key=value),
    /// a language is read from the files of the same names in Lng/locale/.
    /// </summary>
    public static class Lng
    {
        #region Class implementation

        /// <summary>
        /// Current locale, "" for the default language (null or "" set it).
        /// </summary>
        public static string Locale
        {
            get { return _locale; }
            set
            {
                // A null or empty value loads nothing, and a named locale without a folder under
                // App.PathLng also falls back to "", so Locale only keeps a value whose folder
                // exists.
                _locale = LoadTranslate(IsDefault(value) ? "" : value) ? value : "";

                // Msg is walked with add true, so a field seen for the first time here still gets
                // its default recorded before it is overwritten.
                MsgTranslateRecurse(typeof(Msg));

                // Both lists are copied together, so parent i stays matched with container i;
                // disposed forms are skipped but left in the lists.
                Control[] parents = _parents.ToArray();
                IContainer[] containers = _containers.ToArray();
                for (int i = 0; i < parents.Length; i++)
                    if (!parents[i].IsDisposed) ParentTranslate(parents[i], containers[i], false);
            }
        }

        /// <summary>
        /// "" (default language) first, then the locale folders of Lng.
        /// </summary>
        public static string[] GetLocales
        {
            get
            {
                List<string> l = new List<string>();
                l.Add(""); // default language
                if (Directory.Exists(App.PathLng))
                    foreach (string dir in Directory.GetDirectories(App.PathLng))
                        l.Add(Path.GetFileName(dir));
                // Sorting starts at index 1 so the default entry stays first; with no folders the
                // count is 0 and nothing moves.
                l.Sort(1, l.Count - 1, StringComparer.OrdinalIgnoreCase);
                return l.ToArray();
            }
        }

        static List<Control> _parents = new List<Control>();
        static List<IContainer> _containers = new List<IContainer>();
        static SortedList _default = new SortedList(StringComparer.Ordinal);
        static SortedList _translate = new SortedList(StringComparer.Ordinal);
        static string _locale = "";

        public static bool IsDefault(string locale)
        {
            return string.IsNullOrEmpty(locale);
        }

        /// <summary>
        /// Language part of the locale ("de" for "de-AT").
        /// </summary>
        public static string LanguageName(string locale)
        {
            // Splits at the first hyphen or underscore, so "pt_BR" and "pt-BR" both give "pt".
            return IsDefault(locale) ? "" : locale.Split('-', '_')[0];
        }

        /// <summary>
        /// Writes the default texts to Lng/*.Lng where a file is missing or differs; never throws.
        /// </summary>
        public static void Write()
        {
            try
            {
                // File names compare without case, so keys whose first part differs only in case
                // share one file.
                SortedList files = new SortedList(StringComparer.OrdinalIgnoreCase);
                foreach (DictionaryEntry m in _default)
                {
                    // _default is sorted by ordinal key, so each file receives its lines in key
                    // order, one key=value per line.
                    string file = FileName(m.Key.ToString());
                    if (!files.Contains(file)) files.Add(file, new StringBuilder());
                    (files[file] as StringBuilder).Append(m.Key.ToString() + "=" + Escape(m.Value.ToString()) + "\r\n");
                }

                Directory.CreateDirectory(App.PathLng);
                foreach (DictionaryEntry f in files)
                {
                    string path = Path.Combine(App.PathLng, f.Key.ToString() + ".Lng");
                    string text = f.Value.ToString();
                    // A file whose content already matches is not rewritten.
                    if (!File.Exists(path) || File.ReadAllText(path) != text)
                        File.WriteAllText(path, text, Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a folder that cannot be written, is only logged.
                Error.Log("Lng.Write", ex);
            }
        }

        /// <summary>
        /// Records the default texts of the parent's controls and of the context menus in the container,
        /// applies the current language and keeps the parent for later changes of Locale.
        /// </summary>
        public static void ParentAdd(Control parent, IContainer container)
        {
            // A second registration is logged and ignored, so defaults are not recorded twice and
            // the lists stay paired.
            if (_parents.Contains(parent))
            {
                Error.Log("Lng.ParentAdd", new Exception(string.Format("Duplicate parent ({0}) found in list ({1})",
                                                         parent.Name, _parents.Count)));
                return;
            }

            _parents.Add(parent); _containers.Add(container);
            // add is true here: this first pass records the form's current texts as defaults, then
            // shows them in the current language.
            ParentTranslate(parent, container, true);
        }

        public static void ParentDelete(Control parent)
        {
            int i = _parents.IndexOf(parent);
            if (i < 0)
            {
                Error.Log("Lng.ParentDelete", new Exception(string.Format("Attempt to delete non existing parent ({0}) from list ({1})",
                                                            parent.Name, _parents.Count)));
                return;
            }

            // The same index is removed from both lists to keep them paired.
            _parents.RemoveAt(i); _containers.RemoveAt(i);
        }

        /// <summary>
        /// Forgets all parents. App.LngInit calls it when every form has been recorded: the default files are
        /// generated here as required.
        /// </summary>
        public static void ParentsClear()
        {
            _parents.Clear(); _containers.Clear();
            Write();
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Reads all *.Lng files of Lng/locale/; false when the locale has no folder.
        /// </summary>
        static bool LoadTranslate(string locale)
        {
            // The table is replaced even when the method then returns false, so no text of the
            // previous locale survives.
            _translate = new SortedList(StringComparer.Ordinal);

            string dir = Path.Combine(App.PathLng, locale);
            if (locale == "" || !Directory.Exists(dir)) return false;

            foreach (string file in Directory.GetFiles(dir))
            {
                // Only files with the .lng extension, in any case, are read.
                if (string.Compare(Path.GetExtension(file), ".lng", true) != 0) continue;
                try
                {
                    // Empty lines, lines starting with '#' and lines without '=' are skipped.
                    foreach (string s in File.ReadAllLines(file))
                        if (s.Length > 0 && s[0] != '#' && s.Contains("="))
                        {
                            // The key is everything before the first '=', trimmed; the value is
                            // everything after it, untrimmed, so "A = b" gives key "A" and value "
                            // b", and any later '=' stays in the value.
                            string key = s.Substring(0, s.IndexOf('=')).Trim();
                            string value = Unescape(s.Substring(s.IndexOf('=') + 1));

                            // Across all files of the locale the first occurrence of a key wins;
                            // later ones are only logged.
                            if (!_translate.Contains(key))
                                _translate.Add(key, value);
                            else
                                Error.Log("Lng.LoadTranslate",
                                    new Exception(string.Format("Duplicated key ({0}) found in locale ({1}), file ({2})", key, locale, file)));
                        }
                }
                catch (Exception ex)
                {
                    // An unreadable file is logged and the remaining files still load.
                    Error.Log("Lng.LoadTranslate: " + file, ex);
                }
            }
            // True as soon as the folder exists, even if it holds no .lng file.
            return true;
        }

        static void MsgTranslateRecurse(Type type)
        {
            foreach (Type t in type.GetNestedTypes())
                MsgTranslateRecurse(t);

            // Only assignable string fields are touched; constants and readonly fields cannot be
            // changed through SetValue.
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                if (f.FieldType == typeof(string) && !f.IsLiteral && !f.IsInitOnly)
                {
                    // Reflection names nested types with '+', so a field of the nested type
                    // FormBalance is keyed as "...Msg.FormBalance.Offline".
                    string value = Translate(type.FullName.Replace('+', '.') + "." + f.Name, (string)f.GetValue(null), true);
                    if (value != null) f.SetValue(null, value);
                }
        }

        static void ParentTranslate(Control parent, IContainer container, bool add)
        {
            ControlTranslateRecurse(parent, "", add);

            // Context menu keys start with the parent's name and the menu's name, so they go to
            // the parent's file.
            if (container != null)
                foreach (Component comp in container.Components)
                    if (comp is ContextMenuStrip)
                        MenuTranslateRecurse((comp as ContextMenuStrip).Items, parent.Name + "." + (comp as ContextMenuStrip).Name + ".", add);
        }

        static void MenuTranslateRecurse(ToolStripItemCollection items, string parent, bool add)
        {
            // Separators and unnamed items are skipped, and so are their drop-down items.
            foreach (ToolStripItem item in items)
                if (item is ToolStripMenuItem && !string.IsNullOrEmpty(item.Name))
                {
                    string key = parent + item.Name;
                    string value = Translate(key, item.Text, add);
                    if (value != null) item.Text = value;

                    value = Translate(key + ".Tooltip", item.ToolTipText, add);
                    if (value != null) item.ToolTipText = value;

                    MenuTranslateRecurse((item as ToolStripMenuItem).DropDownItems, key + ".", add);
                }
        }

        static void ControlTranslateRecurse(Control control, string parent, bool add)
        {
            // An unnamed control ends the walk: neither it nor any of its children is translated.
            if (string.IsNullOrEmpty(control.Name)) return;
            // The key is the chain of names from the form down, e.g.
            // "FormStatus.xTableLayoutPanel.xLabelController".
            string key = parent + control.Name;

            foreach (Control child in control.Controls)
                ControlTranslateRecurse(child, key + ".", add);

            // Texts that are data, not words of the program.
            if (!(control is TextBoxBase || control is ListControl || control is UpDownBase))
            {
                string value = Translate(key, control.Text, add);
                // Text is assigned only when it changes, so an unchanged control raises no
                // TextChanged.
                if (value != null && value != control.Text) control.Text = value;
            }

            if (control is Common.ITooltip)
            {
                // The tooltip gets its own key, e.g.
                // "FormStatus.xTableLayoutPanel.xLabelController.Tooltip".
                string value = Translate(key + ".Tooltip", (control as Common.ITooltip).Tooltip, add);
                if (value != null) (control as Common.ITooltip).Tooltip = value;
            }

            if (control is ListView)
                foreach (ColumnHeader c in (control as ListView).Columns)
                {
                    // Column headers are keyed by index: "...Header0", "...Header1" and so on.
                    string value = Translate(key + ".Header" + c.Index.ToString(), c.Text, add);
                    if (value != null) c.Text = value;
                }
        }

        /// <summary>
        /// Text of the key in the current language, null when there is none. add: records value as the
        /// default (first one kept); otherwise only recorded keys are translated.
        /// </summary>
        static string Translate(string key, string value, bool add)
        {
            // Empty texts are never recorded, and with add false nothing is; the first value
            // recorded for a key stays its default.
            if (add && !string.IsNullOrEmpty(value) && !_default.Contains(key))
                _default.Add(key, value);

            // A key without a default gives null so the caller leaves the text alone; a key that
            // exists only in a translation file is ignored.
            if (!_default.Contains(key)) return null;
            // Without a translation the default comes back, which is how switching to "" restores
            // the original texts.
            return (_translate.Contains(key) ? _translate[key] : _default[key]).ToString();
        }

        /// <summary>
        /// File of a key: Errors or Misc for Msg texts, else the form's name.
        /// </summary>
        static string FileName(string key)
        {
            string msg = typeof(Msg).FullName + ".";
            // Msg fields whose key contains an Error part go to Errors, every other Msg field to
            // Misc.
            if (key.StartsWith(msg)) return key.Contains(".Error.") ? "Errors" : "Misc";
            // Any other key goes to the file named by its first part, the form's name, e.g.
            // FormStatus.Lng.
            return key.Contains(".") ? key.Substring(0, key.IndexOf('.')) : key;
        }

        static string Escape(string value)
        {
            // Backslashes are doubled first so the ones added for \r and \n are not doubled again;
            // each entry then fits on one line.
            return value.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        static string Unescape(string value)
        {
            StringBuilder s = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                // A backslash followed by n, r or another backslash is decoded; any other
                // backslash, including one at the very end, is kept as it is, so a backslash
                // followed by t stays two characters.
                if (c == '\\' && i + 1 < value.Length)
                {
                    char n = value[i + 1];
                    if (n == 'n' || n == 'r' || n == '\\')
                    {
                        s.Append(n == 'n' ? '\n' : n == 'r' ? '\r' : '\\');
                        // Skips the escaped character that has just been decoded.
                        i++;
                        continue;
                    }
                }
                s.Append(c);
            }
            return s.ToString();
        }
        #endregion
    }
}
