/*
 * Holds the application settings as one shared instance, which a property grid edits and which is
 * saved to and loaded from config.xml under App.PathSettings through App.Serialize and
 * App.Deserialize. Browsable properties are grouped by Category and shown through the listed
 * converters and editors, and each setter raises the static Changed event through OnChanged. Load
 * must run before Instance is used; it builds and writes a default Config when deserialization
 * returns null. The public fields below the properties are saved too, but the grid lists only
 * properties, so they do not appear there.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace Elrivio
{
    public class Config
    {
        //------------------------------------------------------------------------------------------------------------
        //	Exported properties
        //----------------------------------------<Analysis>--------------------------------------------------
        [Category("Analysis")]
        [TypeConverter(typeof(ConverterBoolYesNo))]
        [DefaultValue(false)]
        public bool FurnaceCloseAfterAnalyse { set { _furnaceCloseAfterAnalyse = value; OnChanged(); } get { return _furnaceCloseAfterAnalyse; } }
        /// <summary>
        /// Each field initializer matches its DefaultValue attribute, so XmlSerializer, which skips
        /// members equal to their DefaultValue, and the grid, which shows non-default values in
        /// bold, both treat a fresh Config as default.
        /// </summary>
        private bool _furnaceCloseAfterAnalyse = false;
        [Category("Analysis")]
        [TypeConverter(typeof(ConverterBoolYesNo))]
        [DefaultValue(true)]
        public bool ShowNotepad { set { _showNotepad = value; OnChanged(); } get { return _showNotepad; } }
        private bool _showNotepad = true;
        /// <summary>
        /// XmlIgnore keeps Shutdown out of config.xml, so it is false again after every Load.
        /// </summary>
        [Category("Analysis")]
        [TypeConverter(typeof(ConverterBoolYesNo))]
        [DefaultValue(false)]
        [System.Xml.Serialization.XmlIgnore]
        public bool Shutdown { set { _shutdown = value; OnChanged(); } get { return _shutdown; } }
        private bool _shutdown = false;
        //----------------------------------------<Appearance>------------------------------------------------
        [Category("Appearance")]
        [DefaultValue("")]
        public string CaptionText { set { _captionText = value; OnChanged(); } get { return _captionText; } }
        private string _captionText = "";
        public enum FormLocation { TopLeft, TopRight, BottomLeft, BottomRight };
        [Category("Appearance")]
        [TypeConverter(typeof(ConverterFormLocation))]
        [DefaultValue(FormLocation.TopLeft)]
        public FormLocation MainFormLocation { set { _mainFormLocation = value; OnChanged(); } get { return _mainFormLocation; } }
        private FormLocation _mainFormLocation = FormLocation.TopLeft;
        //----------------------------------------<Cooldown>---------------------------------------------------
        [Category("Cooldown")]
        [TypeConverter(typeof(ConverterIntTime))]
        [DefaultValue(0)]
        public int CooldownTime { set { _cooldownTime = value; OnChanged(); } get { return _cooldownTime; } }
        private int _cooldownTime = 0;
        [Category("Cooldown")]
        [TypeConverter(typeof(ConverterBoolYesNo))]
        [DefaultValue(true)]
        public bool CooldownLidsClosed { set { _cooldownLidsClosed = value; OnChanged(); } get { return _cooldownLidsClosed; } }
        private bool _cooldownLidsClosed = true;
        [Category("Cooldown")]
        [TypeConverter(typeof(ConverterBoolYesNo))]
        [DefaultValue(false)]
        public bool CooldownCarouselUpDown { set { _cooldownCarouselUpDown = value; OnChanged(); } get { return _cooldownCarouselUpDown; } }
        private bool _cooldownCarouselUpDown = false;
        /// <summary>
        /// Values outside 0..100 are ignored and the old value is kept, yet OnChanged still runs;
        /// for example, setting 150 leaves 35 and still raises Changed.
        /// </summary>
        [Category("Cooldown")]
        [DefaultValue(35)]
        public int CooldownTemperature { set { if (value >= 0 && value <= 100) _cooldownTemperature = value; OnChanged(); } get { return _cooldownTemperature; } }
        private int _cooldownTemperature = 35;
        //----------------------------------------<Device>-----------------------------------------------------
        [Category("Device")]
        [Admin]
        [DefaultValue(0)]
        public int BalanceStability { set { _balanceStability = value; OnChanged(); } get { return _balanceStability; } }
        private int _balanceStability = 0;
        [Category("Device")]
        [Admin]
        [TypeConverter(typeof(ConverterBoolYesNo))]
        [DefaultValue(false)]
        public bool DeviceNoLids { set { _deviceNoLids = value; OnChanged(); } get { return _deviceNoLids; } }
        private bool _deviceNoLids = false;
        [Category("Device")]
        [DefaultValue(3)]
        public int NoLidsAddDelay { set { _noLidsAddDelay = value; OnChanged(); } get { return _noLidsAddDelay; } }
        private int _noLidsAddDelay = 3;
        [Category("Device")]
        [DefaultValue(3)]
        public int NoLidsRemoveDelay { set { _noLidsRemoveDelay = value; OnChanged(); } get { return _noLidsRemoveDelay; } }
        private int _noLidsRemoveDelay = 3;
        [Category("Device")]
        [Admin]
        [TypeConverter(typeof(ConverterBoolYesNo))]
        [DefaultValue(false)]
        public bool DeviceMotor35 { set { _deviceMotor35 = value; OnChanged(); } get { return _deviceMotor35; } }
        private bool _deviceMotor35 = false;
        //----------------------------------------<Heater>-----------------------------------------------------
        [Category("Heater")]
        [TypeConverter(typeof(ConverterComPort))]
        [Admin]
        [DefaultValue("")]
        public string ZelioPort { set { _zelioPort = value; OnChanged(); } get { return _zelioPort; } }
        private string _zelioPort = "";
        /// <summary>
        /// Derived, not stored: true whenever a Zelio port name is set. ConverterComPort turns its
        /// Disabled label into an empty string, which makes this false.
        /// </summary>
        [Browsable(false)]
        public bool IsZelio { get { return !string.IsNullOrEmpty(_zelioPort); } }

        [Category("Heater")]
        [Admin]
        [TypeConverter(typeof(ConverterEnumTCType))]
        [DefaultValue(Heater.TCType.N)]
        public Heater.TCType CoupleType { set { _coupleType = value; OnChanged(); } get { return _coupleType; } }
        private Heater.TCType _coupleType = Heater.TCType.N;

        [Category("Heater")]
        [Admin]
        [TypeConverter(typeof(ConverterIntTime))]
        [DefaultValue(36000)]
        public int HeaterGraph { set { _heaterGraph = value; OnChanged(); } get { return _heaterGraph; } }
        /// <summary>
        /// 10 * 3600 equals the DefaultValue of 36000 above.
        /// </summary>
        private int _heaterGraph = 10 * 3600;

        [Category("Heater")]
        [Admin]
        [TypeConverter(typeof(ConverterPID))]
        [Editor(typeof(EditorPID), typeof(System.Drawing.Design.UITypeEditor))]
        public PID[] PID { set { _pid = value; OnChanged(); } get { return _pid; } }
        /// <summary>
        /// Starts null; there is no DefaultValue, so any non-null array is serialized.
        /// </summary>
        private PID[] _pid = null;

        [Category("Heater")]
        [Admin]
        [TypeConverter(typeof(ConverterIntTime))]
        [DefaultValue(5)]
        public int PIDAveragingTime { set { _pidAveragingTime = value; OnChanged(); } get { return _pidAveragingTime; } }
        private int _pidAveragingTime = 5;
        [Category("Heater")]
        [Admin]
        [TypeConverter(typeof(ConverterBoolYesNo))]
        [DefaultValue(false)]
        public bool HeaterHeatingLimiter { set { _heaterHeatingLimiter = value; OnChanged(); } get { return _heaterHeatingLimiter; } }
        private bool _heaterHeatingLimiter = false;
        [Category("Heater")]
        [Admin]
        [DefaultValue("")]
        public string TemperatureCalibration
        {
            set
            {
                if (value == "")
                {
                    // An empty string resets the array to the two bounding pairs only; this branch
                    // does not call OnChanged.
                    _temperatureCalibration = "";
                    _getTemperatureCalibration = new int[] { 0, 0, 2000, 2000 };
                }
                else
                {
                    // Empty entries are dropped, so "100,,105" or repeated spaces still give two
                    // tokens.
                    string[] ss = value.Split(new char[] { ';', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // An odd token count cannot form pairs, so a message is shown and both the
                    // text and the array keep their previous values.
                    if (ss.Length % 2 == 1)
                    {
                        FormMsg.Show(Msg.Config.Error.TemperatureCalibrationFormat + " " + value);
                    }
                    else
                    {
                        // The length is the token count plus 4: two slots before and two after for
                        // the fixed bounds.
                        int[] array = new int[ss.Length + 4];
                        array[1] = array[0] = 0;
                        array[array.Length - 1] = array[array.Length - 2] = 2000;
                        for (int i = 0; i < ss.Length; i++)
                        {
                            int j;
                            // Tokens are parsed as plain integers in the invariant culture; the
                            // first bad token is shown in brackets and the setter returns before
                            // anything is stored.
                            if (!int.TryParse(ss[i], NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out j))
                            {
                                FormMsg.Show(Msg.Config.Error.TemperatureCalibrationFormat + " " + value + " [" + ss[i] + "]");
                                return;
                            }
                            array[i + 2] = j;
                        }
                        // The text and the array are replaced together, and only after every token
                        // has parsed.
                        _temperatureCalibration = value;
                        _getTemperatureCalibration = array;
                        OnChanged();
                    }
                }
            }
            get { return _temperatureCalibration; }
        }
        private string _temperatureCalibration = "";
        /// <summary>
        /// Uses the same bounding pairs as the empty-string case, so GetTemperatureCalibration is
        /// never null.
        /// </summary>
        private int[] _getTemperatureCalibration = new int[] { 0, 0, 2000, 2000 };
        [Browsable(false)]
        public int[] GetTemperatureCalibration { get { return _getTemperatureCalibration; } }

        [Category("Heater")]
        [Admin]
        [DefaultValue(10)]
        public int TrefOffset { set { _trefOffset = value; OnChanged(); } get { return _trefOffset; } }
        private int _trefOffset = 10;
        [Category("Heater")]
        [Admin]
        [DefaultValue(255)]
        public int MaxPwm { set { _maxPwm = value; OnChanged(); } get { return _maxPwm; } }
        private int _maxPwm = 255;
        //----------------------------------------<Report>-----------------------------------------------------
        [Category("Report")]
        [TypeConverter(typeof(ConverterBoolYesNo))]
        [DefaultValue(false)]
        public bool ReportExtraTitle { set { _reportExtraTitle = value; OnChanged(); } get { return _reportExtraTitle; } }
        private bool _reportExtraTitle = false;
        [Category("Report")]
        [Editor(typeof(EditorOpenFile), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string ReportFooter { set { _reportFooter = App.GetRelativeFilePath(value); OnChanged(); } get { return _reportFooter; } }
        private string _reportFooter = "";
        [Category("Report")]
        [Editor(typeof(EditorOpenFile), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string ReportHeader { set { _reportHeader = App.GetRelativeFilePath(value); OnChanged(); } get { return _reportHeader; } }
        private string _reportHeader = "";
        [Category("Report")]
        [Editor(typeof(EditorOpenFile), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string ReportLogo { set { _reportLogo = App.GetRelativeFilePath(value); OnChanged(); } get { return _reportLogo; } }
        private string _reportLogo = "";
        //----------------------------------------<Weighing>-----------------------------------------------------
        [Category("Weighing")]
        [TypeConverter(typeof(ConverterBoolYesNo))]
        [DefaultValue(false)]
        public bool WeighingBalanceButton { set { _weighingBalanceButton = value; OnChanged(); } get { return _weighingBalanceButton; } }
        private bool _weighingBalanceButton = false;
        [Category("Weighing")]
        [TypeConverter(typeof(ConverterBoolCloseOpen))]
        [DefaultValue(false)]
        public bool WeighingFurnaceClosed { set { _weighingFurnaceClosed = value; OnChanged(); } get { return _weighingFurnaceClosed; } }
        private bool _weighingFurnaceClosed = false;
        [Category("Weighing")]
        [TypeConverter(typeof(ConverterBoolYesNo))]
        [DefaultValue(false)]
        public bool WeighingFurnaceClosedTare { set { _weighingFurnaceClosedTare = value; OnChanged(); } get { return _weighingFurnaceClosedTare; } }
        private bool _weighingFurnaceClosedTare = false;
        [Category("Weighing")]
        [DefaultValue("")]
        public string WeighingIDFormat { set { _weighingIDFormat = value; OnChanged(); } get { return _weighingIDFormat; } }
        private string _weighingIDFormat = "";
        [Category("Weighing")]
        [TypeConverter(typeof(ConverterBoolYesNo))]
        [DefaultValue(false)]
        public bool WeighingMotorHome { set { _weighingMotorHome = value; OnChanged(); } get { return _weighingMotorHome; } }
        private bool _weighingMotorHome = false;
        //------------------------------------------------------------------------------------------------------------
        //	Internal properties
        //------------------------------------------------------------------------------------------------------------
        public string Version = "1.2";
        public string Language = "";
        public string LastUser = "";
        public string LayoutLast = "";
        public string ProcedureLast = "";
        public string ElrivioComPort = "com1";
        public string BalanceComPort = "com2";
        //
        public int HiddenCooldownTemperatureBlowerOn = 300;
        public int HiddenCooldownTemperatureFurnaceCusioning = 650;
        public int HiddenCooldownTemperatureFurnaceOpenFull = 500;
        public int HiddenSoftOverheatingThreshold = 20;
        //
        public bool FormBalanceLogEnabled = false;
        public bool FormBalanceLogAutoScroll = true;
        public bool FormControllerLogEnabled = false;
        public bool FormControllerLogAutoScroll = true;
        public bool FormControllerLogFilterStatus = false;
        public bool FormCruciblesEvenly = false;
        public bool FormCruciblesGenerateID = false;
        public int FormEditIdX = 0; public int FormEditIdY = 0; public int FormEditIdW = 0; public int FormEditIdH = 0;
        public bool FormGraphLoss = true;
        public bool FormGraphTemperature = true;
        public bool FormGraphFirstDerivative = true;
        public bool FormGraphStages = false;
        public bool FormGraphWeights = false;
        public bool FormGraphHeater = false;
        public int FormLoginX = 0; public int FormLoginY = 0; public int FormLoginW = 0; public int FormLoginH = 0;
        public bool FormMainLock = false;
        public bool FormMainTop = false;
        public bool FormMotorMove = false;
        public bool FormMotorCalibrate = false;
        public int FormPIDX = 0; public int FormPIDY = 0; public int FormPIDW = 0; public int FormPIDH = 0;

        //------------------------------------------------------------------------------------------------------------
        //	Methods
        //------------------------------------------------------------------------------------------------------------
        private static Config _instance = null;
        public static Config Instance { get { return _instance; } }
        /// <summary>
        /// Static and shared by every subscriber; it is raised with no arguments, so handlers read
        /// Instance again to get the current values.
        /// </summary>
        public static event Action Changed;
        //
        public static void OnChanged()
        {
            // Until Load has assigned _instance, setter calls raise nothing, so building or
            // filling a Config before that happens silently.
            if (_instance == null) return;
            if (Changed != null) Changed();
        }
        //
        static string _file = System.IO.Path.Combine(App.PathSettings, "config.xml");
        public static void Load()
        {
            _instance = (Config)App.Deserialize(_file, typeof(Config));
            // A null result leads to a fresh default Config, which is written at once so that
            // config.xml exists afterwards.
            if (_instance == null)
            {
                _instance = new Config();
                Write();
            }
            // From 1.1 to 1.2
            if (_instance.Version == "1.1")
            {
                _instance.Version = "1.2";
            }
        }
        //
        public static void Write()
        {
            // Writes whatever Instance holds; calling it before Load passes null to App.Serialize.
            App.Serialize(_file, _instance);
        }
        //------------------------------------------------------------------------------------------------------------
    }
}
