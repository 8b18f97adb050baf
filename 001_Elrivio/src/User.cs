/*
 * Holds the logged-in user's name and level, plus the account list stored in users.xml in the
 * settings folder. Load must run before any other method, because _data starts null and every
 * other method reads it. When App.Deserialize returns null, Load creates an Administrator and a
 * Debugger account with empty passwords and saves them. Login finds an account by name and sets
 * the session fields. Add, Delete and NewPassword change the list and then rewrite the whole file
 * at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elrivio
{
    public static class User
    {
        //------------------------------------------------------------------------------------------------------------
        //	Types
        //------------------------------------------------------------------------------------------------------------
        public enum Levels { Guest, Laborer, Operator, Administrator, Debugger }
        //
        public class UserData
        {
            public bool AllowGuestAccount = false;
            public bool AllowEmptyPassword = false;
            public bool AllowOperatorCreate = false;
            public List<UserDataAccount> UserDataAccounts = new List<UserDataAccount>();
            //
            public class UserDataAccount
            {
                public string Name = "";
                public string Password = "";
                public Levels Level = Levels.Guest;
                public string CreatedBy = "";
            }
        }
        //------------------------------------------------------------------------------------------------------------
        //	Properties
        //------------------------------------------------------------------------------------------------------------
        private static string _name = "";
        public static string Name { get { return _name; } }
        private static Levels _level = Levels.Guest;
        public static Levels Level { get { return _level; } }
        private static UserData _data = null;
        public static UserData Data { get { return _data; } }
        /// <summary>
        /// These checks rely on the enum's declared order. Operator, Administrator and Debugger all
        /// pass IsOperator, and a Debugger also passes IsAdministrator.
        /// </summary>
        public static bool IsOperator { get { return _level >= Levels.Operator; } }
        public static bool IsAdministrator { get { return _level >= Levels.Administrator; } }
        public static bool IsDebugger { get { return _level == Levels.Debugger; } }
        //------------------------------------------------------------------------------------------------------------
        //	Methods
        //------------------------------------------------------------------------------------------------------------
        static string _file = System.IO.Path.Combine(App.PathSettings, "users.xml");
        public static void Load()
        {
            // A null result from App.Deserialize leads to the built-in defaults below.
            _data = (UserData)App.Deserialize(_file, typeof(UserData));
            if (_data == null)
            {
                _data = new UserData();
                // Built-in accounts, empty passwords until set through Manage -> Edit.
                foreach (Levels level in new[] { Levels.Administrator, Levels.Debugger })
                    _data.UserDataAccounts.Add(new UserData.UserDataAccount() { Name = level.ToString(), Level = level });
                // The defaults are saved at once, so the next Load reads them back from the file.
                Write();
            }
        }
        //
        public static void Write()
        {
            App.Serialize(_file, _data);
        }
        //
        public static bool Login(string name, string password)
        {
            // The name match uses string equality, so it is case-sensitive. If two accounts share
            // a name, the first one wins.
            UserData.UserDataAccount account = _data.UserDataAccounts.FirstOrDefault(item => item.Name == name);
            // For an unknown name, login fails unless AllowGuestAccount is set. For a known name,
            // it fails when the password differs. Example: "bob" with no account and guests
            // allowed succeeds as a Guest.
            if (account == null ? _data.AllowGuestAccount == false : account.Password != password)
                return false;
            _name = name;
            _level = account == null ? Levels.Guest : account.Level;
            // The typed name is recorded even for a guest login with no account.
            Config.Instance.LastUser = name;
            return true;
        }
        //
        public static void Add(UserData.UserDataAccount account)
        {
            _data.UserDataAccounts.Add(account);
            Write();
        }
        //
        public static void Delete(UserData.UserDataAccount account)
        {
            _data.UserDataAccounts.Remove(account);
            Write();
        }
        //
        public static void NewPassword(string name, string password)
        {
            // First throws InvalidOperationException when no account has this name; only the first
            // match gets the new password.
            _data.UserDataAccounts.First(item => item.Name == name).Password = password;
            Write();
        }
        //
        public static string GetLevelName(Levels level)
        {
            // The display text is looked up by the enum member's name, such as "Operator".
            return Msg.GetValue(typeof(Msg.User.Level), level.ToString());
        }
        //------------------------------------------------------------------------------------------------------------
    }
}
