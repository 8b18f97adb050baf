/*
 * Holds the program's user-facing strings as public static string fields grouped in nested
 * classes. They are static fields rather than constants because Lng reads and overwrites them by
 * reflection when the locale changes. The translation key of each field comes from its nesting
 * path.
 */
#region Using

#endregion
namespace ElrivioWS
{
    #region Messages
    /// <summary>
    /// Lng visits only the classes nested in here, so a new message must be placed in a nested
    /// class to be translatable.
    /// </summary>
    public class Msg
    {
        public class Balance
        {
            public static string Error = @"Balance error";
            public static string Received = @"Balance received";
            public static string Tare = @"Balance is tared";

            /// <summary>
            /// Nested two levels deep; Lng recurses into it, giving keys such as
            /// "ElrivioWS.Msg.Balance.Settings.ParityOdd".
            /// </summary>
            public class Settings
            {
                public static string FlowHardware = @"Hardware";
                public static string FlowNone = @"None";
                public static string ParityEven = @"Even";
                public static string ParityMark = @"Mark";
                /// <summary>
                /// Same text as FlowNone but a separate key, so the two can be translated
                /// differently.
                /// </summary>
                public static string ParityNone = @"None";
                public static string ParityOdd = @"Odd";
                public static string ParitySpace = @"Space";
            }
        }

        public class Edit
        {
            public static string InvalidateError = @"Invalid entered data";
            public static string MenuError = @"Menu command can't be used now";
        }

        public class Export
        {
            public static string FileCsv = @"CSV-files";
            public static string FileAll = @"All files";

            public static string LogOpenFile = @"Opening file:";
            public static string LogDone = @"Done";
            public static string LogError = @"Error occurs:";

            /// <summary>
            /// Texts shown during an export.
            /// </summary>
            public static string LogEmptyCrucible = @"Warning! Missing crucible weight (Elrivio software will weight it):";
            public static string LogMissingCrucible = @"Error! Missing crucible weight while given sample weight (Elrivio software will use 0 as crucible weight!):";
            public static string LogReferenceMissing = @"Warning! Reference crucible sample weight is missing. This will cause Elrivio software to weight it!";
        }

        public class FormMsg
        {
            /// <summary>
            /// Captions for message box buttons.
            /// </summary>
            public static string Abort = @"Abort";
            public static string Cancel = @"Cancel";
            public static string Ignore = @"Ignore";
            public static string Ok = @"Ok";
            public static string No = @"No";
            public static string Retry = @"Retry";
            public static string Yes = @"Yes";
        }

        public class Language
        {
            public static string Select = @"Select language";
            public static string SelectDefault = @"Select default language";
        }

        public class Message
        {
            public static string ConfirmApplicationExit = @"Are you sure want to exit program? All unsaved changes will be lost.";
            public static string UnhandledException = @"Unhandled exception occurs.";
        }

        public class Crucible
        {
            public static string Reference = @"Reference";
        }
    }
    #endregion
}
