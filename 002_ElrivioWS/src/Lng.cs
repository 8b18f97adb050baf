/*
 * Translates the static strings in Msg and the texts on registered forms between locales stored as
 * key=value .lng files under App.PathRoot. Setting Locale loads a translation table, then walks
 * Msg's nested classes by reflection and every registered form's controls, menus and tooltips.
 * Each visited text is recorded once as a default under a dotted key, and is replaced when the
 * table has that key. Recording always happens before replacing, so the defaults keep the first
 * text seen, and choosing the empty locale restores them. Forms join through FormAdd, which
 * translates them at once, and leave through FormDelete.
 */
#region Using

using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

#endregion
namespace ElrivioWS
{
    #region Helpers
    public class Lng
    {
        #region Class implementation
        public static string Locale
        {
            get { return _locale; }
            set
            {
                // The defaults count is checked so that the first call with "" from Init still
                // runs and collects the defaults.
                if (value == _locale && _default.Count > 0) return;

                LoadTranslate(value);

                _locale = value;
                // Only nested types of Msg are visited; fields declared directly on Msg would be
                // skipped.
                foreach (MemberInfo m in typeof(Msg).GetMembers())
                {
                    if (m.MemberType == MemberTypes.NestedType) LngSwitchRecurse(m);
                }

                for (int i = 0; i < _forms.Length; i++)
                    FormTranslate(_forms[i], "", _containers[i]);
            }
        }

        /// <summary>
        /// Lists the selectable locales: "" first, then each *.lng base name except default and
        /// current (checked case-insensitively), which are the files Write produces.
        /// </summary>
        public static string[] GetLocales
        {
            get
            {
                string[] files = Directory.GetFiles(App.PathRoot, "*.lng");
                ArrayList l = new ArrayList();
                l.Add(""); // empty for default when translation not applied (default.lng)
                for (int i = 0; i < files.Length; i++)
                {
                    string s = Path.GetFileNameWithoutExtension(files[i]);
                    if (s.ToLower() != "default" && s.ToLower() != "current") l.Add(s);
                }
                return (string[])l.ToArray(typeof(string));
            }
        }

        /// <summary>
        /// Parallel arrays: _containers[i] holds the component container of _forms[i], and FormAdd
        /// and FormDelete keep the pairs aligned.
        /// </summary>
        static Form[] _forms = new Form[] { };
        static IContainer[] _containers = new IContainer[] { };
        /// <summary>
        /// Key to first-seen text, filled by DefaultAdd; it is the source for Write and for
        /// restoring the empty locale.
        /// </summary>
        static SortedList _default = new SortedList();
        static SortedList _translate = new SortedList();
        static string _locale = "";

        public static void Init()
        {
            Locale = "";
        }

        /// <summary>
        /// Dumps every recorded key twice, both in UTF-16. default.lng gets the default text.
        /// current.lng gets the active translation, or a "###" line followed by the default when
        /// the key is untranslated. Each entry is preceded by a "#" line with the default text,
        /// which LoadTranslate skips as a comment.
        /// </summary>
        public static void Write()
        {
            using (TextWriter w = new StreamWriter(App.PathRoot + "default.lng", false, System.Text.Encoding.Unicode))
                foreach (DictionaryEntry m in _default)
                {
                    w.WriteLine("# " + m.Value.ToString());
                    w.WriteLine(m.Key.ToString() + "=" + m.Value.ToString());
                }

            using (TextWriter w = new StreamWriter(App.PathRoot + "current.lng", false, System.Text.Encoding.Unicode))
                foreach (DictionaryEntry m in _default)
                {
                    w.WriteLine("# " + m.Value.ToString());

                    if (_translate.ContainsKey(m.Key))
                        w.WriteLine(m.Key.ToString() + "=" + _translate[m.Key].ToString());
                    else
                    {
                        w.WriteLine("###");
                        w.WriteLine(m.Key.ToString() + "=" + m.Value.ToString());
                    }
                }
        }

        public static void FormAdd(Form form, IContainer container)
        {
            // Forms are compared by reference; a second registration is logged and ignored.
            foreach (Form item in _forms)
                if (item == form)
                {
                    App.Log("Lng.FormAdd", new Exception(string.Format("Duplicate form ({0}) found in array ({1}/{2})",
                                                        form, _forms.Length, _containers.Length)));
                    return;
                }

            App.ArrayAdd(ref _forms, form); App.ArrayAdd(ref _containers, container);
            // Records the form's default texts and applies the current table right away, so a form
            // added after a locale switch still shows that locale.
            FormTranslate(form, "", container); // already loaded?
        }

        public static void FormDelete(Form form)
        {
            if (_forms.Length == 0)
            {
                App.Log("Lng.FormDelete", new Exception(string.Format("Attempt to delete form ({0}) from empty array ({1}/{2})",
                                                    form, _forms.Length, _containers.Length)));
                return;
            }

            bool found = false;
            foreach (Form item in _forms)
                if (item == form)
                {
                    found = true;
                    break;
                }
            if (!found)
            {
                App.Log("Lng.FormDelete", new Exception(string.Format("Attempt to delete non existing form ({0}) from array ({1}/{2})",
                                                    form, _forms.Length, _containers.Length)));
                return;
            }

            // Safe to size one smaller because FormAdd prevents duplicates and the search above
            // found exactly one entry.
            Form[] f = new Form[_forms.Length - 1];
            IContainer[] c = new IContainer[_containers.Length - 1];

            for (int i = 0, j = 0; i < _forms.Length; i++)
                if (_forms[i] == form) continue; else { f[j] = _forms[i]; c[j] = _containers[i]; j++; }
            _forms = f; _containers = c;
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Replaces _translate for the requested locale. A missing file leaves the table empty, so
        /// nothing is replaced and DefaultAdd logs each key as missing.
        /// </summary>
        static void LoadTranslate(string locale)
        {
            if (locale == "")
            {
                // Empty locale maps every key to its recorded default, so applying it writes the
                // original texts back.
                _translate = (SortedList)_default.Clone(); // test - empty doesn't applied
                return;
            }

            _translate = new SortedList();

            string file = App.PathRoot + locale + ".lng";
            if (File.Exists(file))
            {
                using (TextReader r = new StreamReader(file))
                    while (r.Peek() > 0)
                    {
                        string s = r.ReadLine();
                        // Blank lines, lines starting with '#' and lines without '=' are skipped.
                        if (s.Length > 0 && s[0] != '#' && s.Contains("="))
                        {
                            // Key ends at the first '=', so values may contain '='. For example,
                            // "ElrivioWS.Msg.Edit.MenuError=a=b" gives the value "a=b".
                            string key = s.Substring(0, s.IndexOf('='));
                            string value = s.Substring(key.Length + 1, s.Length - key.Length - 1);

                            // First occurrence of a key wins; later duplicates are logged only.
                            if (!_translate.Contains(key))
                                _translate.Add(key, value);
                            else
                            {
                                App.Log("Lng.LoadTranslate",
                                    new Exception(string.Format("Duplicated key ({0}) found in locale ({1}), file ({2})", key, locale, file)));
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// For one nested Msg type, recurses into deeper nested types and handles each static
        /// string field. It reads the current value, records it as a default, then overwrites the
        /// field with the translation if the table has one.
        /// </summary>
        static void LngSwitchRecurse(MemberInfo info)
        {
            // The type is resolved from the member's text, such as "ElrivioWS.Msg+Balance".
            foreach (MemberInfo m in Type.GetType(info.ToString()).GetMembers())
            {
                if (m.MemberType == MemberTypes.NestedType) LngSwitchRecurse(m);
                if (m.MemberType == MemberTypes.Field)
                {
                    // Nesting '+' becomes '.', giving keys such as
                    // "ElrivioWS.Msg.Balance.Settings.FlowNone".
                    string key = m.ReflectedType.FullName.Replace('+', '.') + "." + m.Name;
                    // we know that this is all strings
                    string value = (string)Type.GetType(info.ToString()).InvokeMember(m.Name, BindingFlags.GetField, null, null, null);

                    DefaultAdd(key, value);

                    if (_translate.Contains(key))
                    {
                        Type.GetType(info.ToString()).InvokeMember(
                            m.Name, BindingFlags.SetField, null, null, new object[] { _translate[key].ToString() });
                    }
                }
            }
        }

        static void FormTranslate(Form form, string parent, IContainer container)
        {
            ControlTranslateRecurse(form, parent);

            if (container != null)
                foreach (Component comp in container.Components)
                {
                    // Exact type checks, so subclasses of ToolTip or ContextMenuStrip in the
                    // container are not translated.
                    if (comp.GetType() == typeof(ToolTip)) ToolTipTranslateRecurse(form, parent, (ToolTip)comp);
                    if (comp.GetType() == typeof(ContextMenuStrip))
                        MenuTranslateRecurse((comp as ContextMenuStrip).Items, form.Name + "." + (comp as ContextMenuStrip).Name + ".");
                }
        }

        /// <summary>
        /// Only items whose type is exactly ToolStripMenuItem are handled; separators and other
        /// item kinds are passed over.
        /// </summary>
        static void MenuTranslateRecurse(ToolStripItemCollection items, string parent)
        {
            foreach (ToolStripItem item in items)
                if (item.GetType() == typeof(ToolStripMenuItem))
                {
                    string key = parent + item.Name;
                    string value = item.Text;
                    DefaultAdd(key, value);
                    if (_translate.Contains(key))
                        item.Text = _translate[key].ToString();

                    // Key is reused for the tooltip, so sub-items below get the prefix
                    // "<item>.ToolTip.". For example, an item "open" under "file" in
                    // "MainForm.menuStrip1" is keyed "MainForm.menuStrip1.file.ToolTip.open".
                    key = key + ".ToolTip";
                    value = item.ToolTipText;

                    if (value != null)
                    {
                        DefaultAdd(key, value);
                        if (_translate.Contains(key))
                            item.ToolTipText = _translate[key].ToString();
                    }

                    if ((item as ToolStripMenuItem).DropDownItems != null)
                    {
                        MenuTranslateRecurse((item as ToolStripMenuItem).DropDownItems, key + ".");
                    }
                }
        }

        /// <summary>
        /// Children are handled first, with this control's name added to the prefix. A button "ok"
        /// in "panel1" on "MainForm" is keyed "MainForm.panel1.ok".
        /// </summary>
        static void ControlTranslateRecurse(Control control, string parent)
        {
            foreach (Control child in control.Controls)
                ControlTranslateRecurse(child, parent + control.Name + ".");

            {
                string key = parent + control.Name;
                {
                    string value = control.Text;

                    // Text of editable or data-showing controls is blanked so their content is
                    // never recorded or replaced.
                    if (control.GetType() == typeof(ComboBox)) value = "";
                    if (control.GetType() == typeof(TextBox)) value = "";

                    if (control.GetType() == typeof(StatusStrip)) value = "";

                    if (control.GetType().FullName.Contains("UpDown")) value = "";
                    if (control.GetType() == typeof(DateTimePicker)) value = "";

                    // For PanelFlat the Caption is translated instead of Text.
                    if (control.GetType() == typeof(PanelFlat))
                    {
                        value = (control as PanelFlat).Caption;

                        if (value != null)
                        {
                            DefaultAdd(key, value);
                            if (_translate.Contains(key))
                                (control as PanelFlat).Caption = _translate[key].ToString();
                        }

                        value = "";
                    }

                    if (control.GetType() == typeof(ListView))
                    {
                        foreach (ColumnHeader c in (control as ListView).Columns)
                        {
                            // Headers are keyed by column index, such as "MainForm.list1.Header0",
                            // so reordering columns changes which text a key applies to.
                            string headerKey = key + ".Header" + c.Index.ToString();
                            value = c.Text;

                            if (value != null)
                            {
                                DefaultAdd(headerKey, value);
                                if (_translate.Contains(headerKey))
                                    c.Text = _translate[headerKey].ToString();
                            }
                        }

                        value = "";
                    }

                    if (control.GetType() == typeof(MenuStrip))
                    {
                        MenuTranslateRecurse((control as MenuStrip).Items, parent + (control as MenuStrip).Name + ".");

                        value = "";
                    }

                    // Data grid
                    if (control.GetType() == typeof(DataGridView))
                    {
                        foreach (DataGridViewColumn c in (control as DataGridView).Columns)
                        {
                            // Grid columns are keyed by column name rather than position.
                            string columnKey = key + "." + c.Name;
                            value = c.HeaderText;

                            if (value != null)
                            {
                                DefaultAdd(columnKey, value);
                                if (_translate.Contains(columnKey))
                                    c.HeaderText = _translate[columnKey].ToString();
                            }
                        }

                        value = "";
                    }

                    // Empty text, including the cases blanked above, is neither recorded nor
                    // replaced.
                    if (value != "")
                    {
                        DefaultAdd(key, value);

                        if (_translate.Contains(key))
                            control.Text = _translate[key].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Walks the same control tree as ControlTranslateRecurse, keying each control's tooltip as
        /// its control key plus ".ToolTip". Controls without tooltip text are skipped.
        /// </summary>
        static void ToolTipTranslateRecurse(Control control, string parent, ToolTip tooltip)
        {
            foreach (Control child in control.Controls)
                ToolTipTranslateRecurse(child, parent + control.Name + ".", tooltip);

            {
                string key = parent + control.Name + ".ToolTip";
                {
                    string value = tooltip.GetToolTip(control);

                    if (value.Length > 0)
                    {
                        DefaultAdd(key, value);

                        if (_translate.Contains(key))
                            tooltip.SetToolTip(control, _translate[key].ToString());
                    }
                }
            }
        }

        // also check for missing
        static void DefaultAdd(string key, string value)
        {
            // Keeps only the first value for a key, which is what lets the empty locale restore
            // the original text after a translation has been applied.
            if (!_default.Contains(key))
                _default.Add(key, value);

            // Only logged for a non-empty locale; the log line is formatted like a .lng entry so
            // it can be copied into the file.
            if (_locale != "" && !_translate.Contains(key))
            {
                App.Log("Lng.DefaultAdd",
                    new Exception(string.Format(
                    "Missing key for locale ({0})\n# {1}\n{2}={3}", Lng.Locale, value, key, value)));
            }
        }
        #endregion
    }
    #endregion
}
