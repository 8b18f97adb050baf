using System;
using System.Collections.Generic;

namespace Elrivio
{
    // SKELETON: compile-only signatures, replaced by the real class.
    public static class User
    {
        public enum Levels { Guest, Laborer, Operator, Administrator, Debugger }
        public class UserData
        {
            public bool AllowGuestAccount;
            public bool AllowEmptyPassword;
            public bool AllowOperatorCreate;
            public List<UserDataAccount> UserDataAccounts = new List<UserDataAccount>();
            public class UserDataAccount
            {
                public string Name;
                public string Password;
                public Levels Level;
                public string CreatedBy;
            }
        }
        public static string Name { get { return ""; } }
        public static Levels Level { get { return Levels.Guest; } }
        public static UserData Data { get { return null; } }
        public static bool IsOperator { get { return false; } }
        public static bool IsAdministrator { get { return false; } }
        public static bool IsDebugger { get { return false; } }
        public static void Load() { }
        public static void Write() { }
        public static bool Login(string name, string password) { return false; }
        public static void Add(UserData.UserDataAccount account) { }
        public static void Delete(UserData.UserDataAccount account) { }
        public static void NewPassword(string name, string password) { }
        public static string GetLevelName(Levels level) { return ""; }
    }
}
