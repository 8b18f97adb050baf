/*
 * Hosts the program's startup and a set of shared static helpers. Main installs exception handlers
 * unless a debugger is attached. Run then loads users and configuration, builds every form once
 * for the language files and shows the login dialog. On success it creates the working forms,
 * connects the serial devices, starts the flow and runs the toolbar form until it closes, then
 * disconnects and writes language and configuration back. The path properties all derive from the
 * executable's folder, and the other helpers cover XML serialization with an appended checksum,
 * invariant-culture number handling, NaN-tolerant statistics and system shutdown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Management;

namespace Elrivio
{
    public static class  App
    {
        #region Public properties
        
        /// <summary>
        /// Folder holding the executable; PathBase is its parent, so every data folder below sits
        /// beside the executable's folder rather than inside it.
        /// </summary>
        public static string PathBin { get { return System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath); } }
        public static string PathBase { get { return System.IO.Path.GetDirectoryName(PathBin); } }
        public static string PathLng { get { return System.IO.Path.Combine(PathBase, "Lng"); } }
        public static string PathLog { get { return System.IO.Path.Combine(PathBase, "Logs"); } }
        public static string PathSettings { get { return System.IO.Path.Combine(PathBase, "Settings"); } }
        public static string PathResults { get { return System.IO.Path.Combine(PathBase, "Results"); } }
        public static string PathText { get { return System.IO.Path.Combine(PathBase, "Text"); } }
        public static string PathHelp { get { return System.IO.Path.Combine(PathBase, "Help"); } }
        public static string PathLIMS { get { return System.IO.Path.Combine(PathBase, "LIMS"); } }

        /// <summary>
        /// Concatenates the product name, the assembly version and the text of the first
        /// TestVersionAttribute on the executing assembly, with no separator between the parts.
        /// </summary>
        public static string Version { get { return "Elrivio" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(TestVersionAttribute), false)[0].ToString(); } }

        public const string MultilineEditor = "System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";

        /// <summary>
        /// Running inside Visual Studio the IDE?
        /// </summary>
        public static bool IsIDE { get { return Debugger.IsAttached; } }

        /// <summary>
        /// Language localization set up? (false while LngInit builds each form once for the language files)
        /// </summary>
        public static bool IsLng { get { return _isLng; } }

        /// <summary>
        /// Running in Visual Studio Form Designer?
        /// </summary>
        public static bool IsDesigner { get { return _designer; } }

        /// <summary>
        /// Main application form.
        /// </summary>
        public static System.Windows.Forms.Form FormMain { get { return _formMain; } }

        #endregion

        #region Private variables

        /// <summary>
        /// Stays false while LngInit constructs every form and turns true before they are disposed;
        /// nothing here sets it back.
        /// </summary>
        private static bool _isLng = false;
        /// <summary>
        /// Starts true and is cleared only by Main, so forms constructed without going through
        /// Main, as the form designer does, see IsDesigner as true.
        /// </summary>
        private static bool _designer = true;
        /// <summary>
        /// Holds the login form during login, then the toolbar form passed to Application.Run; it
        /// is null between the two.
        /// </summary>
        private static System.Windows.Forms.Form _formMain;

        #endregion

        #region Private methods

        /// <summary>
        /// Startup route for the software.
        /// </summary>
        [STAThread]        
        static void Main()
        {
            // Cleared first so that everything created from here on knows it is not being hosted
            // by the designer.
            _designer = false;
            if (IsIDE)                      // No exception management when running inside a debugger.
            {
                Run();
            }            
            else                            // Handle all exceptions.
            {
                try
                {
                    System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                    // CatchException routes UI-thread exceptions to the ThreadException handler
                    // instead of terminating; WinForms requires this mode to be set before any
                    // window is created, which is why it precedes Run.
                    System.Windows.Forms.Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.CatchException);                    
                    // Catches exceptions from other threads; the process still terminates after
                    // this event for those, but the error is shown and logged first.
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                    Run();
                }
                catch(Exception e)
                {
                    // Reached for exceptions thrown synchronously out of Run itself, for example
                    // while loading settings before the message loop starts.
                    UnhandledException(e);
                }
            }
        }

        /// <summary>
        /// Main application code.
        /// </summary>
        private static void Run()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            // Invariant culture on the UI thread makes number formatting and parsing use '.'
            // regardless of the Windows regional settings.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;

            User.Load();                        // Settings/users.xml
            Config.Load();                      // Settings/config.xml

            // Must follow Config.Load because LngInit ends by reading Config.Instance.Language.
            LngInit();                          // Generate ./Lng/*.lng as required.

            // Show login form until sucess or canceled.
            _formMain = new FormLogin();
            // Only an OK result starts the instrument session; on cancel the code skips straight
            // to writing back language and configuration.
            if (_formMain.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The login form is disposed and released before the splash appears, so FormMain
                // does not keep referring to the closed dialog.
                _formMain.Dispose();
                _formMain = null;

                FormSplash.SplashShow();
                FormSplash.SplashText(Msg.FormSplash.Initializing);

                Analyse.Init();

                // Every working form is constructed here, while the splash is up and before
                // communications connect; Run keeps no reference to them beyond these locals.
                FormApplications formApplications = new FormApplications();
                FormBalance formBalance = new FormBalance();
                FormBrowser formBrowser = new FormBrowser();
                FormConfig formConfig = new FormConfig();
                FormController formController = new FormController();
                FormCrucibles formCrucibles = new FormCrucibles();
                FormFlow formFlow = new FormFlow();
                FormGraph formGraph = new FormGraph();                
                FormHeater formHeater = new FormHeater();
                FormMotor formMotor = new FormMotor();
                FormResults formResults = new FormResults();
                FormStatus formStatus = new FormStatus();                

                FormSplash.SplashText(Msg.FormSplash.Communications);
                // Ports come from the configuration loaded at start; the controller connects
                // before the balance.
                ElrivioCom.Connect(Config.Instance.ElrivioComPort);
                Balance.Connect(Config.Instance.BalanceComPort);

                Flow.Start();

                FormSplash.SplashText(Msg.FormSplash.Finalizing);

                // The splash is hidden before the toolbar form is shown; Application.Run blocks
                // until that form closes.
                FormSplash.SplashHide();
                _formMain = new FormToolbar();
                System.Windows.Forms.Application.Run(_formMain);

                // Flow stops before the devices disconnect, reversing the start order.
                Flow.Stop();
                ElrivioCom.Disconnect();
                Balance.Disconnect();
            }

            // Runs on both the login-cancel and normal-exit paths, persisting whatever locale is
            // active at exit.
            Config.Instance.Language = Lng.Locale;  // Write back current language on exit.
            Lng.Write();                            // Write back Errors.Lng and Misc.Lng if any missing or new
            Config.Write();                         // Settings/config.xml
            // Passes the current connection state as the argument; also reached when login was
            // cancelled.
            Zelio.Instance.Disconnect(Zelio.Instance.IsConnected);
        }

        /// <summary>
        /// Initialize language localization system.
        /// </summary>
        private static void LngInit()
        {
            // With no locale selected and IsLng still false, each form below is constructed once
            // under the state the language-file generation relies on; the configured locale is
            // applied only at the end.
            Lng.Locale = null;
            
            FormApplications formApplications = new FormApplications();
            FormBalance formBalance = new FormBalance();
            FormBrowser formBrowser = new FormBrowser();
            FormConfig formConfig = new FormConfig();
            FormController formController = new FormController();
            FormCrucibles formCrucibles = new FormCrucibles();
            FormEditId formEditId = new FormEditId();
            FormFlow formFlow = new FormFlow();
            FormGraph formGraph = new FormGraph();            
            FormHeater formHeater = new FormHeater();            
            FormLogin formLogin = new FormLogin();         
            FormMotor formMotor = new FormMotor();
            FormMsg formMsg = new FormMsg();
            FormPID formPID = new FormPID();
            FormResults formResults = new FormResults();
            FormStatus formStatus = new FormStatus();
            FormToolbar formToolbar = new FormToolbar();
                        
            // Called after all forms are built and before IsLng turns true and the forms are
            // disposed.
            Lng.ParentsClear();

            // Set before disposal, so anything checking IsLng during Dispose already sees
            // localization as set up.
            _isLng = true;

            formApplications.Dispose();
            formBalance.Dispose();
            formBrowser.Dispose();
            formConfig.Dispose();
            formController.Dispose();
            formCrucibles.Dispose();
            formEditId.Dispose();
            formFlow.Dispose();
            formGraph.Dispose();            
            formHeater.Dispose();            
            formLogin.Dispose();            
            formMotor.Dispose();            
            formMsg.Dispose();
            formPID.Dispose();
            formResults.Dispose();
            formStatus.Dispose();            
            formToolbar.Dispose();

            // Restored last, after all temporary forms are gone, from the configuration loaded
            // earlier in Run.
            Lng.Locale = Config.Instance.Language;
        }

        /// <summary>
        /// Callback.
        /// </summary>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e) { UnhandledException(e.ExceptionObject as Exception); }

        /// <summary>
        /// Callback.
        /// </summary>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e) { UnhandledException(e.Exception); }

        /// <summary>
        /// Generic callback, log unhandled exception.
        /// </summary>
        /// <param name="e">Exception.</param>
        static void UnhandledException(Exception e)
        {
            // Informative message
            try
            {
                // The message box comes before logging so the user is informed even if logging
                // fails; if e is null, as when the domain handler receives a non-Exception object,
                // reading e.Message throws and the catch shows the fallback text.
                System.Windows.Forms.MessageBox.Show(Msg.Application.UnhandledExceptionMessage + "\n\n" + e.Message + "\n" + e.StackTrace,
                    Msg.Application.UnhandledExceptionCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                Error.Log("Unhandled exception", e);
            }
            catch
            {
                // Just in case that Error.Log throws
                System.Windows.Forms.MessageBox.Show("Unable to log unhandled exception",
                    Msg.Application.UnhandledExceptionCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Deserialize object from XML file.
        /// </summary>
        /// <param name="file">File path.</param>
        /// <param name="type">Object type.</param>
        /// <returns>Object.</returns>
        public static object Deserialize(string file, Type type)
        {
            try
            {
                // Any failure, such as a missing file or XML that does not match the type, is
                // logged and yields null, so callers must check for null; the trailing checksum
                // comment written by Serialize is ignored by the XML reader.
                using(var reader = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    var serializer = new System.Xml.Serialization.XmlSerializer(type);
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception e)
            {
                Error.Log(string.Format("App.Deserialize: {0}, {1}", file, type), e);
                return null;
            }
        }

        /// <summary>
        /// Reads last lines of file as <!--CRC-->.
        /// </summary>
        /// <param name="file">File path</param>
        /// <returns>Is CRC ok</returns>
        public static bool IsCrcOk(string file)
        {
            try
            {
                // Stays false unless a marker is found and its digits match, so a file without a
                // checksum comment fails.
                bool ok = false;

                using (var s = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // Seeking to the end returns the file length, which sizes the buffer for the
                    // whole file; the file is then read from the start in one Read call.
                    byte[] buf = new byte[s.Seek(0, System.IO.SeekOrigin.End)];
                    s.Seek(0, System.IO.SeekOrigin.Begin);
                    s.Read(buf, 0, buf.Length);

                    // Scans backwards so the last "<!--" in the file is found first; starting at
                    // Length-7 keeps i+3 inside the buffer.
                    for (int i = buf.Length - 7; i >= 0; --i)
                        if (buf[i] == '<' && buf[i + 1] == '!' && buf[i + 2] == '-' && buf[i + 3] == '-')
                        {
                            uint crc = 0;
                            // Stops before i-2, which excludes the "\r\n" Serialize places ahead
                            // of the marker, so the sum covers exactly the serialized XML.
                            for (int j = 0; j < (i - 2); ++j)
                            {
                                // Each byte is XORed in and the 32-bit value is rotated left by
                                // one bit, the top bit wrapping to bit 0; for bytes 0x41 then 0x42
                                // the value goes 0x41, 0x82, then 0xC0, 0x180.
                                crc ^= buf[j];
                                crc = (crc & 0x80000000) != 0 ? (crc << 1) + 1 : (crc << 1);
                            }

                            // read CRC
                            var val = "";
                            // Collects characters after "<!--" until the first '-', which begins
                            // "-->"; the test runs before the increment step appends the
                            // character, so the '-' itself is never included, and non-digit text
                            // makes uint.Parse throw so the method returns false.
                            for (int j = i + 4; j < buf.Length; val += ((char)buf[j]), ++j)
                                if (buf[j] == '-') 
                                { 
                                    ok = crc == uint.Parse(val); 
                                    break; 
                                }
                            // Only the last marker in the file is examined, whether or not its
                            // digits parsed.
                            break;
                        }
                }

                return ok;
            }
            catch (Exception e)
            {
                Error.Log(string.Format("App.IsOk: {0}", file), e);
                return false;
            }
        }
 
        /// <summary>
        /// Serialize an object as an XML stream into an existing file. Overwrites file.
        /// </summary>
        /// <param name="file">File path.</param>
        /// <param name="data">Object to be serialized as XML.</param>
        public static void Serialize(string file, object data)
        {
            try
            {
                // The new content goes to a free temp file in the target's own directory first,
                // and the target is replaced only after that write completes, so a failure while
                // serializing leaves the existing file untouched.
                string tmp = GetTempFile(System.IO.Path.GetDirectoryName(file));
                using (var ms = new System.IO.MemoryStream())
                {
                    // Serialize to memory
                    var ns = new System.Xml.Serialization.XmlSerializerNamespaces();
                    // An empty prefix and namespace pair stops XmlSerializer adding its default
                    // xsi and xsd namespace declarations to the root element.
                    ns.Add("", "");     // No XML namespace
                    var serializer = new System.Xml.Serialization.XmlSerializer(data.GetType());
                    serializer.Serialize(ms, data, ns);

                    // Generate CRC
                    byte[] b = ms.GetBuffer();
                    uint crc = 0;
                    // GetBuffer can be longer than the data written, so the loop stops at
                    // ms.Length; the checksum is the same XOR-and-rotate that IsCrcOk recomputes.
                    for (int i = 0; i < ms.Length; i++)
                    {
                        crc ^= b[i];
                        crc = (crc & 0x80000000) != 0 ? (crc << 1) + 1 : (crc << 1);
                    }

                    // Append CRC to memory
                    string s = "\r\n<!--" + crc.ToString() + "-->";
                    // Appended one byte per char; the text is digits and ASCII punctuation, so the
                    // cast loses nothing, and IsCrcOk expects exactly this "\r\n<!--digits-->"
                    // layout.
                    for (int i = 0; i < s.Length; i++)
                    {
                        char c = s[i];
                        ms.WriteByte((byte)c);
                    }

                    // Write to file
                    using (var fs = new System.IO.FileStream(tmp, System.IO.FileMode.Create))
                        ms.WriteTo(fs);
                }
                // File.Move fails when the destination exists, hence the delete first.
                if (System.IO.File.Exists(file)) System.IO.File.Delete(file);
                System.IO.File.Move(tmp, file);
            }
            catch (Exception e)
            {
                // Errors are logged, not rethrown, so callers cannot tell whether the write
                // succeeded.
                Error.Log(string.Format("Program.Serialize: {0}, {1}", file, data), e);
            }
        }

        /// <summary>
        /// Find temporary file.
        /// </summary>
        /// <returns></returns>
        public static string GetTempFile(string path)
        {
            // Tries temp0.tmp, temp1.tmp and so on in the given directory and returns the first
            // name not present; the file is not created here, so the name is only known to be free
            // at the moment of the check.
            for (int i = 0; ; i++)
            {
                string file = path + "\\temp" + i.ToString() + ".tmp";
                if (!System.IO.File.Exists(file)) return file;
            }
        }

        /// <summary>
        /// ToString 5 decimals... Invariant Culture.
        /// </summary>
        /// <param name="value">Double value.</param>
        /// <returns></returns>
        public static string Str5(double value) { return value.ToString("0.#####", System.Globalization.NumberFormatInfo.InvariantInfo); }

        /// <summary>
        /// ToString 4 decimals... Invariant Culture.
        /// </summary>
        /// <param name="value">Double value.</param>
        /// <returns></returns>
        public static string Str4(double value) { return value.ToString("0.0000", System.Globalization.NumberFormatInfo.InvariantInfo); }

        /// <summary>
        /// Safe invariant culture parse.
        /// </summary>
        /// <param name="value">Double value.</param>
        /// <returns></returns>
        public static double Double(string value) 
        {
            try
            {
                // Commas become dots first, so "1,5" parses as 1.5, while text with thousands
                // separators such as "1,000.5" becomes "1.000.5" and yields NaN.
                double d = double.Parse(value.Replace(',', '.'), System.Globalization.NumberFormatInfo.InvariantInfo);
                // Infinite results are folded into NaN, so callers only need to test for NaN.
                if (double.IsInfinity(d)) return double.NaN;
                return d;
            }
            catch
            {
                // Null, empty or malformed input all end here.
                return double.NaN;
            }
        }

        /// <summary>
        /// Add value to array.
        /// </summary>
        /// <typeparam name="T">Value type.</typeparam>
        /// <param name="array">Array to append to.</param>
        /// <param name="val">Value to append.</param>
        public static void ArrayAdd<T>(ref T[] array, T val)
        {
            // A null array is treated as empty; otherwise every call allocates a copy one element
            // longer, so building an n-element array this way copies on the order of n squared
            // elements in total.
            if (array == null)
                array = new T[] { val };
            else
            {
                var tmp = new T[array.Length + 1];
                array.CopyTo(tmp, 0);
                tmp[tmp.Length - 1] = val;
                array = tmp;
            }
        }

        /// <summary>
        /// Try converting absolute file path to relative.
        /// </summary>
        /// <param name="file">File or directory path.</param>
        /// <returns>Relative path or null.</returns>
        public static string GetRelativeFilePath(string file)
        {
            try
            {
                // Components are compared case-insensitively: the executable folder is lowercased
                // once, each file component as it is compared.
                var binParts = PathBin.ToLower().Split('\\');
                var fileParts = file.Split('\\');

                int common = 0; 
                while (common < binParts.Length && common < fileParts.Length && binParts[common] == fileParts[common].ToLower()) common++;
                // No shared leading component, for example a different drive, jumps to the catch
                // and the absolute path is returned unchanged.
                if (common == 0) throw new Exception();

                string path = String.Empty;
                // One "..\" is added for each folder of PathBin below the shared prefix; with
                // PathBin C:\A\Bin and file C:\A\Settings\x.app two parts match, one "..\" is
                // added and the result is ..\Settings\x.app.
                for (int i = common; i < binParts.Length; i++) path += "..\\";
                path += String.Join("\\", fileParts, common, fileParts.Length - common);

                return path;
            }
            catch 
            { 
            }
            return file; 
        }

        /// <summary>
        /// Calculate average with NaN.
        /// </summary>
        /// <param name="values">Value array.</param>
        /// <returns>Average or NaN.</returns>
        public static double CalculateAverage(double[] values)
        {
            // NaN entries are skipped rather than propagated: {1, NaN, 3} averages to 2, and an
            // array holding only NaN or no values gives NaN.
            if (values == null) return double.NaN;
            double sum = 0;
            int c = 0;
            foreach (var val in values)
            {
                if (!double.IsNaN(val))
                {
                    sum += val;
                    c += 1; 
                }
            }
            if (c == 0) return double.NaN;
            return sum / c;
        }

        /// <summary>
        /// Calculate standard deviation with NaN.
        /// </summary>
        /// <param name="values">Value array.</param>
        /// <returns>StdDev or NaN.</returns>
        public static double CalculateDeviation(double[] values)
        {
            if (values == null) return double.NaN;
            double sum = 0;
            double sum2 = 0;
            int c = 0;
            foreach (var val in values)
            {
                if (!double.IsNaN(val))
                {
                    sum += val;
                    sum2 += val * val;
                    c += 1; 
                }
            }
            // Needs two valid values because the sample formula divides by c-1.
            if (c < 2) return double.NaN;
            // Single-pass form of the sample standard deviation: for {1, 2, 3}, sum 6 and sum2 14
            // give (3*14-36)/3/2 = 1 and a result of 1.
            return Math.Sqrt((c * sum2 - sum * sum) / c / (c - 1));
        }

        /// <summary>
        /// Linear regression.
        /// </summary>
        /// <param name="list">Value list.</param>
        /// <returns>Slope.</returns>
        public static double CalculateSlope(List<double> list)
        {
            double sx = 0;
            double sy = 0;
            double sx2 = 0;
            double sxy = 0;
            // The x coordinate is the element's index, so samples are treated as evenly spaced one
            // unit apart.
            for (int i = 0; i < list.Count; i++)
            {
                sx += i;
                sy += list[i];
                sx2 += i * i;
                sxy += i * list[i];
            }
            // Least-squares slope; for {1, 3, 5} the sums are sx 3, sy 9, sx2 5 and sxy 13, giving
            // (39-27)/(15-9) = 2, while an empty or one-element list gives 0/0, which is NaN.
            return (list.Count * sxy - sx * sy) / (list.Count * sx2 - sx * sx);
        }

        /// <summary>
        /// Shutdown or reboot computer.
        /// </summary>
        public static void Shutdown(bool reboot = false)
        {
            ManagementClass os = new ManagementClass("Win32_OperatingSystem");
            os.Get();
            // Privileges must be enabled on the scope for Windows to accept the shutdown call.
            os.Scope.Options.EnablePrivileges = true;
            ManagementBaseObject methodParams = os.GetMethodParameters("Win32Shutdown");
            // Flags 2 requests a reboot and 1 a shutdown.
            methodParams["Flags"] = reboot ? "2" : "1";
            methodParams["Reserved"] = "0";
            // Invokes the method on each operating-system instance WMI returns.
            foreach (ManagementObject mo in os.GetInstances()) { mo.InvokeMethod("Win32Shutdown", methodParams, null); }
        }
        #endregion

    }
}
