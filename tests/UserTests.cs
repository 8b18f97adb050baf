/*
 * Checks login rules and stored accounts, both through User directly and through FormLogin's
 * private boxes and handlers reached by reflection. Both tests change the static User and Config
 * state, so each keeps Config.LastUser first and calls Restore in finally. Restore sets the user
 * back to a guest with an empty name and turns the guest account off, writing the user file only
 * when the flag was on.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Elrivio.Tests
{
    public class UserTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
        /// <summary>
        /// Handlers get a null sender and EventArgs.Empty.
        /// </summary>
        static void Click(object o, string name) { o.GetType().GetMethod(name, Any).Invoke(o, new object[] { null, EventArgs.Empty }); }

        // Logs in through FormLogin's name and password boxes and its Login button.
        static DialogResult FormLogin(FormLogin form, string name, string password)
        {
            // Reset before each attempt so the returned value comes from this click alone; a
            // refused login leaves None.
            form.DialogResult = DialogResult.None;
            Get<XComboBox>(form, "xComboBoxName").Text = name;
            Get<XTextBox>(form, "xTextBoxPassword").Text = password;
            Click(form, "xButtonLogin_Click");
            return form.DialogResult;
        }

        // Puts back what the tests change in the shared state: logged-in user, LastUser, guest policy.
        static void Restore(string lastUser)
        {
            // Logs out by setting the private fields directly, not through a User call.
            typeof(User).GetField("_name", Any).SetValue(null, "");
            typeof(User).GetField("_level", Any).SetValue(null, User.Levels.Guest);
            Config.Instance.LastUser = lastUser;
            if (User.Data.AllowGuestAccount) { User.Data.AllowGuestAccount = false; User.Write(); }
        }

        /// <summary>
        /// In the user file that TestEnv lays out, Administrator and Debugger log in with an empty
        /// password. Names are case-sensitive, and a refused login keeps the previous user, here
        /// Debugger. With guests allowed, a known name with a wrong password is still refused, but
        /// an unknown name gets in as a Guest who is not an operator.
        /// </summary>
        [Fact]
        public void LoginRulesAndLevels()
        {
            TestEnv.Init();
            string lastUser = Config.Instance.LastUser;
            try
            {
                Assert.True(User.Login("Administrator", ""));
                Assert.Equal(User.Levels.Administrator, User.Level);
                Assert.Equal("Administrator", Config.Instance.LastUser);
                Assert.True(User.IsOperator && User.IsAdministrator && !User.IsDebugger);
                Assert.True(User.Login("Debugger", "") && User.IsDebugger);
                Assert.False(User.Login("administrator", ""));
                Assert.False(User.Login("Administrator", "x"));
                Assert.False(User.Login("Nobody", ""));
                Assert.Equal("Debugger", User.Name);

                User.Data.AllowGuestAccount = true;
                Assert.False(User.Login("Administrator", "x"));
                Assert.True(User.Login("Nobody", "any"));
                Assert.Equal("Nobody", User.Name);
                Assert.Equal(User.Levels.Guest, User.Level);
                Assert.False(User.IsOperator);
            }
            finally { Restore(lastUser); }
        }

        /// <summary>
        /// Creates an operator through Manage and New, reloads the user file, and checks that the
        /// password is case-sensitive, that an operator gets the ModifyOperator error on New and
        /// Delete, and that a new password and a deletion both persist across User.Load.
        /// </summary>
        [Fact]
        public void AccountsFromFormLoginPersist()
        {
            TestEnv.Init();
            string lastUser = Config.Instance.LastUser;
            using (var form = new FormLogin())
                try
                {
                    Assert.Equal(DialogResult.None, FormLogin(form, "Administrator", "wrong"));
                    Assert.Equal(DialogResult.OK, FormLogin(form, "Administrator", ""));

                    // Manage -> New: an Operator (second entry of the level box).
                    Click(form, "xButtonManage_Click");
                    Click(form, "xButtonNew_Click");
                    Get<XTextBox>(form, "xTextBoxAccountName").Text = "Op";
                    Get<XTextBox>(form, "xTextBoxAccountPassword1").Text = "Pw";
                    Get<XTextBox>(form, "xTextBoxAccountPassword2").Text = "Pw";
                    // Index 1 of the level box gives an Operator, as the later Level assertion
                    // checks.
                    Get<XComboBox>(form, "xComboBoxAccountLevel").SelectedIndex = 1;
                    Click(form, "xButtonOk_Click");

                    // Reloading makes the following logins check what was written to the file.
                    User.Load();
                    Assert.Equal(DialogResult.None, FormLogin(form, "Op", "pw"));
                    Assert.Equal(DialogResult.OK, FormLogin(form, "Op", "Pw"));
                    Assert.Equal(User.Levels.Operator, User.Level);
                    Assert.True(User.IsOperator && !User.IsAdministrator);
                    Click(form, "xButtonNew_Click");
                    Assert.Equal(Msg.FormLogin.Error.ModifyOperator, Get<ErrorProvider>(form, "errorProvider").GetError(Get<XButton>(form, "xButtonNew")));
                    Click(form, "xButtonDelete_Click");
                    Assert.Equal(Msg.FormLogin.Error.ModifyOperator, Get<ErrorProvider>(form, "errorProvider").GetError(Get<XButton>(form, "xButtonDelete")));

                    User.NewPassword("Op", "New");
                    User.Load();
                    Assert.True(User.Login("Op", "New"));

                    User.Delete(User.Data.UserDataAccounts.Find(a => a.Name == "Op"));
                    User.Load();
                    Assert.False(User.Login("Op", "New"));
                }
                finally { Restore(lastUser); }
        }
    }
}
