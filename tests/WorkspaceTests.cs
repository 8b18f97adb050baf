/*
 * Tests the toolbar and its child windows by calling private handlers, sending raw window messages
 * to Control.WndProc, and answering each FormMsg from a timer that ticks inside the modal loop.
 * WithToolbar swaps App._formMain and FormChild._forms for a fresh toolbar and three children,
 * runs the body, then closes the toolbar, removes the forms' handlers from static events of
 * FormChild, Config and Flow, disposes the children and restores the swapped values. The handlers
 * are removed before the forms are disposed, so static events no longer lead to these forms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Elrivio.Tests
{
    /// <summary>
    /// Toolbar, exit, layouts and help. The toolbar runs over child windows of the test (A, B, Status), put in
    /// FormChild.Forms for the while, and is closed as Exit closes it.
    /// </summary>
    public class WorkspaceTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// Standard Win32 message numbers for key down, mouse move, and left button down and up.
        /// </summary>
        const int WM_KEYDOWN = 0x100, WM_MOUSEMOVE = 0x200, WM_LBUTTONDOWN = 0x201, WM_LBUTTONUP = 0x202;
        static readonly FieldInfo Main = typeof(App).GetField("_formMain", Any), Forms = typeof(FormChild).GetField("_forms", Any);

        static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
        static void Click(FormToolbar t, string button) { typeof(FormToolbar).GetMethod(button + "_Click", Any).Invoke(t, new object[] { null, EventArgs.Empty }); }
        /// <summary>
        /// The key goes in WParam and LParam stays zero. Reading c.Handle creates the window if
        /// needed, and calling WndProc directly makes the control's own override handle the message
        /// as if the system had sent it.
        /// </summary>
        static void Send(Control c, int msg, Keys key = Keys.None) { typeof(Control).GetMethod("WndProc", Any).Invoke(c, new object[] { Message.Create(c.Handle, msg, (IntPtr)key, IntPtr.Zero) }); }
        /// <summary>
        /// Runs the resize logic without changing the size, which
        /// MinimiseHidesShownChildrenAndRestoreShowsThem needs to apply a WindowState it set by
        /// hand.
        /// </summary>
        static void Resize(Form f) { typeof(Control).GetMethod("OnResize", Any).Invoke(f, new object[] { EventArgs.Empty }); }

        /// <summary>Runs action, answering each FormMsg that comes up; returns their texts.</summary>
        static List<string> Answer(DialogResult answer, Action action)
        {
            // Each tick answers every FormMsg still at None and records its labelInfo text. The
            // timer is disposed once action returns, so the list's length tells how many messages
            // came up.
            var shown = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) => Application.OpenForms.OfType<FormMsg>().Where(f => f.DialogResult == DialogResult.None).ToList()
                    .ForEach(f => { shown.Add(f.Controls.Find("labelInfo", true)[0].Text); f.DialogResult = answer; });
                timer.Start();
                action();
            }
            return shown;
        }

        static void Unhook(object target, params Type[] types)
        {
            // The event backing fields are the private static delegate fields. Each one is rebuilt
            // without the delegates whose Target is target; Aggregate starting from null with
            // Delegate.Combine leaves null when none remain, and a null field stays null because
            // ?. skips the rest of the chain.
            foreach (var f in types.SelectMany(t => t.GetFields(BindingFlags.NonPublic | BindingFlags.Static)).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                f.SetValue(null, ((Delegate)f.GetValue(null))?.GetInvocationList().Where(d => d.Target != target).Aggregate((Delegate)null, Delegate.Combine));
        }

        static void WithToolbar(Action<FormToolbar, FormChild[]> body)
        {
            TestEnv.Init();
            if (!App.IsLng) typeof(App).GetMethod("LngInit", Any).Invoke(null, null);
            object oldForms = Forms.GetValue(null), oldMain = Main.GetValue(null);
            // Emptied before the children are made, so the list holds only A, B and Status, the
            // three check boxes the toolbar test expects.
            Forms.SetValue(null, new FormChild[0]);
            var children = new FormChild[] { new FormChild { Name = "A", Text = "A" }, new FormChild { Name = "B", Text = "B" }, new FormStatus() };
            var toolbar = new FormToolbar();
            Main.SetValue(null, toolbar);
            try { body(toolbar, children); }
            finally
            {
                // A toolbar the body left open is shown and closed, answering its exit question
                // with OK.
                if (!toolbar.IsDisposed) { toolbar.Show(); Answer(DialogResult.OK, toolbar.Close); }
                Unhook(toolbar, typeof(FormChild), typeof(Config));
                Unhook(children[2], typeof(Flow));
                foreach (var c in children) c.Dispose();
                Forms.SetValue(null, oldForms);
                Main.SetValue(null, oldMain);
                Config.Load();
            }
        }

        /// <summary>
        /// Exit asks once, and Cancel keeps the toolbar. Between BlockingStart and BlockingEnd,
        /// Close shows no question and the toolbar stays visible; after BlockingEnd, Exit with OK
        /// disposes it.
        /// </summary>
        [Fact]
        public void ExitAsksFirstAndWaitsWhileBlocked()
        {
            WithToolbar((toolbar, children) =>
            {
                toolbar.Show();
                Assert.Single(Answer(DialogResult.Cancel, () => Click(toolbar, "xButtonExit")));
                FormToolbar.BlockingStart();
                try { Assert.Empty(Answer(DialogResult.OK, toolbar.Close)); }
                finally { FormToolbar.BlockingEnd(); }
                Assert.True(toolbar.Visible);
                Answer(DialogResult.OK, () => Click(toolbar, "xButtonExit"));
                Assert.True(toolbar.IsDisposed);
            });
        }

        /// <summary>App.Run's way out (here after a cancelled login): language into config.xml, texts into Lng.</summary>
        [Fact]
        public void ExitWritesConfigAndLngFiles()
        {
            TestEnv.Init();
            string lng = Path.Combine(App.PathLng, "FormToolbar.Lng");
            // Deleted first so the assertion sees a freshly written file.
            File.Delete(lng);
            Directory.CreateDirectory(Path.Combine(App.PathLng, "ws"));
            object oldMain = Main.GetValue(null);
            typeof(App).GetField("_isLng", Any).SetValue(null, false); // as at start: LngInit builds the windows bare
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Every login window gets the locale ws and is then cancelled, which sends
                    // App.Run down its way out.
                    foreach (var login in Application.OpenForms.OfType<FormLogin>().ToArray()) { Lng.Locale = "ws"; login.DialogResult = DialogResult.Cancel; }
                };
                timer.Start();
                try { typeof(App).GetMethod("Run", Any).Invoke(null, null); }
                finally { ((Form)Main.GetValue(null)).Dispose(); Main.SetValue(null, oldMain); }
            }
            try
            {
                // Read back from the file on disk, not from Config.Instance.
                Assert.Equal("ws", ((Config)App.Deserialize(Path.Combine(App.PathSettings, "config.xml"), typeof(Config))).Language);
                Assert.Contains("xButtonExit.Tooltip=", File.ReadAllText(lng));
            }
            finally { Lng.Locale = null; Config.Instance.Language = ""; Config.Write(); }
        }

        /// <summary>
        /// The check boxes follow the children in order. A press on Status's close button hides it
        /// and unchecks its box. Showing A checks its box, Top makes every child topmost, and
        /// Arrange cascades the tops 20 px apart below the toolbar and shows them all.
        /// </summary>
        [Fact]
        public void ToolbarShowsHidesAndArrangesChildren()
        {
            WithToolbar((toolbar, children) =>
            {
                var boxes = Get<XFlowLayoutPanel>(toolbar, "xFlowLayoutPanel").Controls.Cast<XCheckBox>().ToArray();
                Assert.Equal(new[] { "A", "B", "Status" }, boxes.Select(b => b.Tooltip));
                boxes[2].Checked = true;
                children[2].Location = new Point(300, 300);
                Cursor.Position = new Point(children[2].Right - 10, children[2].Top + 10); // on the caption's close button
                Send(children[2], WM_LBUTTONDOWN);
                Assert.False(children[2].Visible || boxes[2].Checked);

                children[0].Visible = true;
                Assert.True(boxes[0].Checked);
                Get<XCheckBox>(toolbar, "xCheckBoxTop").Checked = true;
                Assert.True(children.All(c => c.TopMost));
                Get<XCheckBox>(toolbar, "xCheckBoxTop").Checked = false;
                Click(toolbar, "xButtonArrange");
                Assert.Equal(new[] { toolbar.Height, toolbar.Height + 20, toolbar.Height + 40 }, children.Select(c => c.Top));
                Assert.DoesNotContain(false, children.Select(c => c.Visible).Concat(boxes.Select(b => b.Checked)));
            });
        }

        /// <summary>A caption drag moves a child window (on Mono by hand: X11 sends it as a client press), unless locked.</summary>
        [Fact]
        public void LockKeepsCaptionDragFromMoving()
        {
            // The first pass is locked and the second is not; each moves the cursor by (30, 20)
            // between press and move. A locked drag that moved the window would end at (360, 340)
            // instead of (330, 320).
            WithToolbar((toolbar, children) =>
            {
                var a = children[0];
                a.Bounds = new Rectangle(300, 300, 200, 150);
                a.Visible = true;
                foreach (bool locked in new[] { true, false })
                {
                    Get<XCheckBox>(toolbar, "xCheckBoxLock").Checked = locked;
                    Cursor.Position = new Point(a.Left + 50, a.Top + 10);
                    Send(a, WM_LBUTTONDOWN);
                    Cursor.Position = new Point(a.Left + 80, a.Top + 30);
                    Send(a, WM_MOUSEMOVE);
                    Send(a, WM_LBUTTONUP);
                }
                Assert.Equal(new Point(330, 320), a.Location);
            });
        }

        /// <summary>
        /// Minimising hides every child and restoring shows again only B, the one that was shown.
        /// </summary>
        [Fact]
        public void MinimiseHidesShownChildrenAndRestoreShowsThem()
        {
            WithToolbar((toolbar, children) =>
            {
                children[1].Visible = true;
                toolbar.WindowState = FormWindowState.Minimized; // not shown yet: the state stays the form's own
                Resize(toolbar);
                Assert.DoesNotContain(true, children.Select(c => c.Visible));
                toolbar.WindowState = FormWindowState.Normal;
                Resize(toolbar);
                Assert.Equal(new[] { false, true, false }, children.Select(c => c.Visible));
            });
        }

        /// <summary>
        /// Typing a name and clicking add saves the layout after one question. Arrange then moves A
        /// and B is shown; selecting the layout again brings back A's bounds, shows only A and
        /// records it in LayoutLast.
        /// </summary>
        [Fact]
        public void LayoutSavedLoadedAndDeleted()
        {
            WithToolbar((toolbar, children) =>
            {
                var combo = Get<XComboBox>(toolbar, "xComboBoxLayout");
                string file = Path.Combine(App.PathSettings, "test.lay");
                children[0].Bounds = new Rectangle(10, 100, 220, 160);
                children[0].Visible = true;
                combo.Text = "test";
                Assert.Single(Answer(DialogResult.OK, () => Click(toolbar, "xButtonLayoutAdd")));

                Click(toolbar, "xButtonArrange");
                children[1].Visible = true;
                // Cleared first so that selecting test is a change and the layout loads again.
                combo.SelectedIndex = -1;
                combo.SelectedItem = "test";
                Assert.Equal(new Rectangle(10, 100, 220, 160), children[0].Bounds);
                Assert.Equal(new[] { true, false, false }, children.Select(c => c.Visible));
                Assert.Equal("test", Config.Instance.LayoutLast);

                // Cancel keeps the file; OK deletes it, drops it from the list and clears
                // LayoutLast.
                Answer(DialogResult.Cancel, () => Click(toolbar, "xButtonLayoutDelete"));
                Assert.True(File.Exists(file));
                Answer(DialogResult.OK, () => Click(toolbar, "xButtonLayoutDelete"));
                Assert.False(File.Exists(file));
                Assert.DoesNotContain("test", combo.Items.Cast<string>());
                Assert.Equal("", Config.Instance.LayoutLast);

                File.WriteAllText(file, "<LayoutManager><Layouts>"); // a file that does not read back: windows arranged
                children[0].Visible = true;
                combo.Items.Add("test");
                try { combo.SelectedItem = "test"; }
                finally { File.Delete(file); }
                // The unreadable file leaves A arranged at the left edge just below the toolbar,
                // and still shown.
                Assert.Equal(new Point(0, toolbar.Height), children[0].Location);
                Assert.True(children[0].Visible);
            });
        }

        /// <summary>A message longer than the screen: its window stays inside the working area.</summary>
        [Fact]
        public void LongMessageFitsTheScreen()
        {
            // Two hundred lines make the message taller than the screen; the height seen while it
            // is up must lie between 1 and the working area's height.
            WithToolbar((toolbar, children) =>
            {
                int height = 0;
                using (var timer = new Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) => Application.OpenForms.OfType<FormMsg>().Where(f => f.Visible && f.DialogResult == DialogResult.None).ToList()
                        .ForEach(f => { height = f.Height; f.DialogResult = DialogResult.OK; });
                    timer.Start();
                    FormMsg.Show(string.Join("\n", Enumerable.Range(1, 200)), MessageBoxButtons.OK);
                }
                Assert.InRange(height, 1, Screen.GetWorkingArea(toolbar).Height);
            });
        }

        /// <summary>F1 on a control of the toolbar: the help of the language (de-AT reads help.de.pdf).</summary>
        [Fact]
        public void F1ShowsHelpOfTheLanguage()
        {
            // With a help.de.pdf and a de-AT folder in place, F1 on the layout box names
            // help.de.pdf; once that file is removed, the Help button names help.pdf.
            WithToolbar((toolbar, children) =>
            {
                string de = Path.Combine(App.PathHelp, "help.de.pdf");
                File.Copy(Path.Combine(App.PathHelp, "help.pdf"), de, true);
                Directory.CreateDirectory(Path.Combine(App.PathLng, "de-AT"));
                toolbar.Show();
                Lng.Locale = "de-AT";
                try // no pdf viewer here: Pdf.Show names the file
                {
                    Assert.EndsWith(de, Assert.Single(Answer(DialogResult.OK, () => Send(Get<XComboBox>(toolbar, "xComboBoxLayout"), WM_KEYDOWN, Keys.F1))));
                    File.Delete(de);
                    Assert.EndsWith(Path.Combine(App.PathHelp, "help.pdf"), Assert.Single(Answer(DialogResult.OK, () => Click(toolbar, "xButtonHelp"))));
                }
                finally { Lng.Locale = null; File.Delete(de); }
            });
        }
    }
}
