/*
 * Holds the program's user-facing texts as public static string fields, grouped in nested classes
 * by window, dialog or subsystem, plus one reflection helper that fetches any of those fields by
 * type and name. A text can be read directly, such as Msg.Gas.Oxygen, or through GetValue with the
 * nested type and the field name when the name is only known at run time. The fields are not
 * readonly, so any code can replace a value while the program runs, and GetValue returns whatever
 * value the field holds at the moment of the call. The static fields are the only shared state,
 * and no call order is required.
 */
using System;
using System.Linq;

namespace Elrivio
{
	/// <summary>
	/// Has no instance state: every nested class holds only static fields, so no object is ever
	/// needed to read a text.
	/// </summary>
	public class Msg
	{
		/// <summary>
		/// Возвращает значение поля name для класса type.
		/// </summary>
		public static string GetValue(Type type, string name)
		{
			// All failures end in one fallback. A null type, a null name, a name with no matching
			// field, and a field whose value is null each throw inside the try, so none of these
			// cases reaches the caller.
			try
			{
				// The lookup is case-sensitive and sees only public static fields declared on the
				// given type itself. For example, GetValue(typeof(Msg.Gas), "Oxygen") yields
				// "Oxygen", while "oxygen" finds nothing. A nested class must be passed as its own
				// type: fields of Msg.Config.Category are not found through typeof(Msg.Config).
				// ToString also lets a field of another type come back as text.
				return type.GetField(name, System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public).GetValue(null).ToString();
			}
			catch
			{
				// The marker makes a missing text visible on screen instead of blank. For example,
				// a lookup of "Argon" on Msg.Gas returns "!!!Argon". With a null name the result
				// is just "!!!", because concatenating null adds nothing.
				return "!!!" + name;
			}
		}

		/// <summary>
		/// Holds a matching pair of texts for an unhandled exception: one is worded as a window
		/// caption and the other as the message body.
		/// </summary>
		public class Application
		{
			public static string UnhandledExceptionMessage = "Unhandled exception occurs.";
			public static string UnhandledExceptionCaption = "Unhandled exception";
		}

		/// <summary>
		/// Holds setting texts. Every field declared directly in Config comes in a pair: a short
		/// caption X and a longer description XHelp. Adding a setting text therefore means adding
		/// both fields. The nested classes hold value labels, group names and a format error.
		/// </summary>
		public class Config
		{
			/// <summary>
			/// Labels for setting values rather than for settings: yes/no and open/close choices,
			/// thermocouple types, screen corners, and texts for disabled or empty item lists.
			/// </summary>
			public class Converter
			{
				public static string Admin = "Administrator setting.";
				/// <summary>
				/// Ends in a colon so that a value can be written directly after it.
				/// </summary>
				public static string Default = "Default:";
				public static string No = "No";
				public static string Yes = "Yes";
				public static string Items = "Items";
				public static string Disabled = "Disabled";
				/// <summary>
				/// The thermocouple labels carry their reference figures inside the text itself, so
				/// any rewording must keep those figures exactly as they are.
				/// </summary>
				public static string TcK = "K type (41.276mV at 1000°C)";
				public static string TcN = "N type (36.256mV at 1000°C)";
				public static string Open = "Open";
				public static string Close = "Close";
				public static string NoItems = "No items";
				public static string TopLeft = "Top Left";
				public static string TopRight = "Top Right";
				public static string BottomLeft = "Bottom Left";
				public static string BottomRight = "Bottom Right";
			}
			/// <summary>
			/// Group names for the settings. Cooldown, Heater, Report and Weighing match the
			/// prefixes of setting fields further down, such as CooldownTime, HeaterGraph,
			/// ReportLogo and WeighingMotorHome.
			/// </summary>
			public class Category
			{
				public static string Analysis = "Analysis";
				public static string Appearance = "Appearance";
				public static string Cooldown = "Cooldown";
				public static string Device = "Device";
				public static string Heater = "Heater";
				public static string Misc = "Misc";
				public static string Report = "Report";
				public static string Weighing = "Weighing";
			}
			public class Error
			{
				/// <summary>
				/// Describes a failure to read the same input that TemperatureCalibrationHelp
				/// explains, so the two texts should be changed together.
				/// </summary>
				public static string TemperatureCalibrationFormat = "Format of temperature calibration string is not recognized!";
			}
			public static string BalanceStability = "Stability";
			/// <summary>
			/// The allowed range 0 to 4 and the meaning of 0 are written into the text. If the
			/// accepted range changes, this string must be edited by hand.
			/// </summary>
			public static string BalanceStabilityHelp = "Define balance stability: [0] - do not use, [1-4] - from very stable to very unstable.";
			public static string CaptionText = "Caption text";
			public static string CaptionTextHelp = "Define caption text.";
			public static string CooldownCarouselUpDown = "Carousel up/down";
			public static string CooldownCarouselUpDownHelp = "Enable moving carousel up/down during cooldown.";
			public static string CooldownLidsClosed = "Lids closed";
			public static string CooldownLidsClosedHelp = "Keep lids closed during cooldown.";
			public static string CooldownTemperature = "Temperature";
			/// <summary>
			/// Help texts state the unit in parentheses, such as degrees Celsius here and seconds
			/// in CooldownTimeHelp. A change of unit elsewhere would leave these strings out of
			/// step.
			/// </summary>
			public static string CooldownTemperatureHelp = "Define temperature (°C) to finish furnace cooling down.";
			public static string CooldownTime = "Cooldown time";
			public static string CooldownTimeHelp = "Define cooldown time (s) to let accumulated heat to escape from furnace insulation block.";
			public static string CoupleType = "Thermocouple";
			public static string CoupleTypeHelp = "Thermocouple type.";
			public static string DeviceMotor35 = "Motor 1:35";
			public static string DeviceMotor35Help = "Choose motor transmittion 1:35.";
			public static string DeviceNoLids = "No lids";
			public static string DeviceNoLidsHelp = "Must be set to yes if instrument doesn't have lids carousel attached.";
			public static string FurnaceCloseAfterAnalyse = "Close furnace";
			public static string FurnaceCloseAfterAnalyseHelp = "Close furnace at the end of analysis automatically.";
			public static string HeaterGraph = "Heater graph";
			public static string HeaterGraphHelp = "Maximum graph length (s) in the Heater window.";
			public static string HeaterHeatingLimiter = "Heating limiter";
			public static string HeaterHeatingLimiterHelp = "Enable heating limiter.";
			public static string MainFormLocation = "Main form";
			public static string MainFormLocationHelp = "Define a position of main form.";
			public static string MaxPwm = "PWM Limit";
			public static string MaxPwmHelp = "Limit pwm maximum.";
			public static string NoLidsAddDelay = "Delay for lids adding";
			/// <summary>
			/// The zero case is documented only in this text, as it is in NoLidsRemoveDelayHelp
			/// below. Both help strings describe [0] as turning rotation off.
			/// </summary>
			public static string NoLidsAddDelayHelp = "Delay (s) for carousel rotation during adding of lids for instrument without lids carousel. Specify [0] to disable rotation.";
			public static string NoLidsRemoveDelay = "Delay for lids removal";
			public static string NoLidsRemoveDelayHelp = "Delay (s) for carousel rotation during lids removal for instrument without lids carousel. Specify [0] to disable rotation.";
			public static string PID = "PID";
			public static string PIDHelp = "Heater PID parameters.";
			public static string PIDAveragingTime = "Time";
			public static string PIDAveragingTimeHelp = "PID averaging time (s).";
			public static string ReportExtraTitle = "Extra title";
			public static string ReportExtraTitleHelp = "Add extra title information.";
			public static string ReportFooter = "Footer";
			public static string ReportFooterHelp = "Add footer into report from specified text file.";
			public static string ReportHeader = "Header";
			public static string ReportHeaderHelp = "Insert header into report from specified text file.";
			public static string ReportLogo = "Logo";
			public static string ReportLogoHelp = "Specify logo-file for reports. If nothing is specified - default logo will be used.";
			public static string ShowNotepad = "Show notepad";
			public static string ShowNotepadHelp = "Show notepad with result text file at the end of analysis.";
			public static string Shutdown = "Shutdown";
			public static string ShutdownHelp = "Shutdown PC after furnace is cooled down.";
			public static string TemperatureCalibration = "Temperature calibration";
			/// <summary>
			/// Describes an empty value or an even count of numbers split by commas, semicolons or
			/// spaces, read two at a time. By this description, "100,98;500 505" gives two points,
			/// each an internal reading followed by an external one. An odd count of values is the
			/// case it rules out.
			/// </summary>
			public static string TemperatureCalibrationHelp = "Specify temperature calibration. Leave empty or specify array of comma/semicolon/space delimited even number of values which are points where the first is obtained in Elrivio value and the second is measured by external thermometer.";
			public static string TrefOffset = "Tref offset";
			/// <summary>
			/// The text states that the offset is subtracted from the received value, so the sign
			/// convention is fixed in this wording.
			/// </summary>
			public static string TrefOffsetHelp = "Define thermoreference offset temperature (°C) to subtract from received before displaying.";
			public static string WeighingBalanceButton = "Balance button";
			/// <summary>
			/// The text ties two settings together: with the button enabled, the minimum and
			/// maximum weight are described as unused.
			/// </summary>
			public static string WeighingBalanceButtonHelp = "Enable using of balance button during weighing. When enabled minimum and maximum weight are not used.";
			public static string WeighingFurnaceClosed = "Furnace";
			public static string WeighingFurnaceClosedHelp = "Define a furnace state during weighing stage.";
			public static string WeighingFurnaceClosedTare = "Tare";
			public static string WeighingFurnaceClosedTareHelp = "Always tare even if furnace state closed is choosen.";
			public static string WeighingIDFormat = "ID format";
			public static string WeighingIDFormatHelp = "Specify generated ID format.";
			public static string WeighingMotorHome = "Motor home";
			public static string WeighingMotorHomeHelp = "Rotate carousel to crucible at position 1 before weighing.";
			public static string ZelioPort = "Zelio";
			public static string ZelioPortHelp = "Enable Zelio temperature controller.";
		}

		/// <summary>
		/// Texts for a property grid control's own menu and tooltips, kept apart from the
		/// application's setting texts.
		/// </summary>
		public class Control
		{
			/// <summary>
			/// Menu and Tooltip declare the same five names: Category, Collapse, Description,
			/// Expand and Reset. Each menu caption therefore has a tooltip of the same name, and a
			/// new entry needs a field in both classes.
			/// </summary>
			public class XPropertyGrid
			{
				public class Menu
				{
					public static string Category = "Categories";
					public static string Collapse = "Collapse";
					public static string Description = "Description";
					public static string Expand = "Expand";
					public static string Reset = "Reset";
				}
				public class Tooltip
				{
					public static string Category = "Show/hide categories";
					public static string Collapse = "Collapse categories";
					public static string Description = "Show/hide description pane";
					public static string Expand = "Expand categories";
					public static string Reset = "Reset selected property to default value";
				}
			}
		}

		/// <summary>
		/// Labels for crucible properties. Empty, Group and Reference also exist under
		/// FormResults.Groups with the same text, as separate fields, so changing one leaves the
		/// other as it was.
		/// </summary>
		public class Crucible
		{
			public static string Empty = "Empty";
			public static string Id = "Id";
			public static string Group = "Group";
			public static string Position = "Position";
			public static string Reference = "Reference";
			public static string WeightCrucible = "Crucible weight";
			public static string WeightLid = "Lid weight";
			public static string WeightSample = "Sample weight";
		}

		/// <summary>
		/// Only the descriptions of file kinds are held here; none of these strings contains an
		/// extension pattern.
		/// </summary>
		public class File
		{
			public static string All = "All files";
			public static string Log = "Log files";
			public static string Pid = "PID files";
			public static string Txt = "Text files";
		}

		/// <summary>
		/// Every name declared in Error also appears in Info, so a step name can fetch both its
		/// progress text and its failure text. For example, GetValue with typeof(Msg.Flow.Info) and
		/// with typeof(Msg.Flow.Error) both succeed for "BalanceTare". The reverse does not hold:
		/// asking Error for "Init" or "Cooldown" returns "!!!Init" or "!!!Cooldown".
		/// </summary>
		public class Flow
		{
			/// <summary>
			/// Progress texts, one per step name. Prompts that need the user end by naming the
			/// button to press.
			/// </summary>
			public class Info
			{
				public static string MotorRotate = "Rotating motor.";
				public static string FurnaceOpen = "Opening furnace.";
				public static string FurnaceClose = "Closing furnace.";
				public static string BalanceTare = "Taring balance.";
				public static string CarouselDown = "Carousel down.";
				public static string CarouselUp = "Carousel up.";
				public static string LidsDown = "Lids down.";
				public static string LidsUp = "Lids up.";
				public static string Init = "Initialize.";
				public static string InitController = "Initialize controller commmunications.";
				public static string InitBalance = "Initialize balance communications.";
				public static string InitAir = "Compressed air check.";
				public static string InitOutputs = "Setting up.";
				public static string InitOxygen = "Oxygen check.";
				public static string InitNitrogen = "Nitrogen check.";
				public static string InitBalanceTare = "Tare balance.";
				public static string InitMotor = "Motor initialization, please wait.";
				public static string InitPID = "PID check.";
				public static string Cooldown = "Cooling down. Please wait.";
				public static string CooldownWait = "Stabilization after cooling. Please wait or press button [Skip] to continue.";
				/// <summary>
				/// Words in square brackets name buttons or windows. The button names [Continue],
				/// [Skip], [Weight], [Analyse], [Import] and [Cancel] here and in Error match the
				/// texts in Flow.Button, so renaming a button caption means editing these prompts
				/// as well.
				/// </summary>
				public static string Weighing = "Please remove old crucibles and lids and press button [Continue] to start weighing.";
				public static string WeighingImport = "Checking analysis.";
				public static string WeighingApplicationCheck = "Please select needed application in [Results] window and press button [Continue] when ready.";
				public static string WeighingWaitUser = "Please use window [Crucibles] to introduce crucibles for a new analysis. Press button [Weight] to weight new crucibles. Press button [Analyse] to start analyse.";
				public static string WeighingCrucibleFindEmpty = "Looking for a next empty crucible.";
				public static string WeighingCrucibleWeight = "Weighing crucible.";
				public static string WeighingSampleWeight = "Weighing sample.";
				public static string WeighingEmptyCheck = "Empty crucible check.";
				public static string WeighingCheckOxygen = "Oxygen check.";
				public static string WeighingCheckNitrogen = "Nitrogen check.";
				public static string WeighingPowerPrompt = "Please turn power switch in position [2] and press button [Continue] when ready.";
				public static string WeighingLidsPrompt = "Please put lids on carousel and press button [Continue] when ready.";
				public static string WeighingLidsFindNext = "Looking for a position to weight.";
				public static string WeighingLidsWeight = "Weighing.";
				public static string Work = "Analyse: Init stage.";
				public static string WorkNextCrucible = "Analyse: Next crucible.";
				public static string WorkDelay = "Analyse: Delay.";
				public static string ExtraAddLidsPrompt = "Need to add lids. Please press button [Continue] to open furnace.";
				public static string ExtraAddLidsWait = "Please put lids on crucibles and press button [Continue] when ready.";
				public static string ExtraAddLidsNext = "Weighing lid.";
				public static string ExtraRemoveLidsPrompt = "Need to remove lids. Please press button [Continue] to open furnace.";
				public static string ExtraRemoveLidsWait = "Please remove lids from all crucibles and press button [Continue] when ready.";
			}
			/// <summary>
			/// Failure texts. InitController and InitBalance carry identical wording, so the text
			/// alone does not tell the two failures apart.
			/// </summary>
			public class Error
			{
				public static string MotorRotate = "Can't reach needed position!";
				public static string FurnaceOpen = "Something wrong with furnace opening!";
				public static string FurnaceClose = "Something wrong with furnace closing!";
				public static string BalanceTare = "Balance is unstable, can't tare!";
				public static string CarouselDown = "Can't move carousel down!";
				public static string CarouselUp = "Can't move carousel up!";
				public static string LidsDown = "Can't move lids down!";
				public static string LidsUp = "Can't move lids up!";
				public static string InitController = "No communications! Please check cable, port settings and instrument.";
				public static string InitBalance = "No communications! Please check cable, port settings and instrument.";
				public static string InitAir = "No compressed air!";
				public static string InitOutputs = "Can't setup outputs!";
				public static string InitOxygen = "No oxygen! Please click button [Skip] to continue...";
				public static string InitNitrogen = "No nitrogen! Please click button [Skip] to continue...";
				public static string InitBalanceTare = "Balance doesn't report stable weight!";
				/// <summary>
				/// In code this string holds escaped quotes and a doubled backslash. On screen it
				/// reads with plain quotes around How to use\Heater, with one backslash.
				/// </summary>
				public static string InitPID = "PID setting is empty, please see \"How to use\\Heater\" chapter of help for more info.";
				public static string WeighingImport = "Previous analysis was interrupted. Press [Import] to import crucibles or [Skip] to ignore and continue with empty carousel.";
				public static string WeighingApplicationCheck = "You have to have valid application selected.";
				public static string WeighingWaitUser = "Selected application setpoints are not yet tuned!";
				public static string WeighingCrucibleWeight = "Can't obtain a valid empty crucible weight!";
				public static string WeighingSampleWeight = "Please select application for analysis in [Results] window for minimum sample weight.";
				public static string WeighingEmptyCheck = "Either empty crucible is found or there are no crucibles for analyse! Please press button [Continue] to return back to weighing.";
				public static string WeighingCheckOxygen = "No oxygen! Analysis can't be started.";
				public static string WeighingCheckNitrogen = "No nitrogen! Analysis can't be started.";
				public static string WeighingLidsWeight = "Timeout! Please press button [Cancel] to return back to weighing.";
				public static string ExtraAddLidsNext = "Can't obtain a valid lid weight!";
			}
			/// <summary>
			/// Most entries end in a colon, ready to have a value written after them.
			/// InitOutputsCrucibles, InitOutputsInGas and InitOutputsLids are full sentences
			/// instead.
			/// </summary>
			public class Text
			{
				public static string AnalyseTime = "Analyse time:";
				public static string AutotuneTime = "Autotune time:";
				public static string CrucibleWeight = "Crucible weight:";
				public static string InitOutputsCrucibles = "Carousel is not up!";
				public static string InitOutputsInGas = "Purging gas pressure sensor is always on!";
				public static string InitOutputsLids = "Lids are not down!";
				public static string LidWeight = "Lid weight:";
				public static string MaximumSampleWeight = "Maximum sample weight:";
				public static string MinimumSampleWeight = "Minimum sample weight:";
				public static string MotorRotateCurrent = "Current:";
				public static string MotorRotateNeeded = "Needed:";
				public static string SampleId = "Sample ID:";
				public static string SampleWeight = "Sample weight:";
				public static string Stage = "Stage:";
				public static string StageTime = "Stage time:";
			}
			/// <summary>
			/// Captions for the buttons that the bracketed prompts in Info and Error refer to.
			/// Balance is the only one of the seven that none of those prompts mentions in
			/// brackets.
			/// </summary>
			public class Button
			{
				public static string Analyse = "Analyse";
				public static string Balance = "Balance";
				public static string Cancel = "Cancel";
				public static string Continue = "Continue";
				public static string Import = "Import";
				public static string Skip = "Skip";
				public static string Weight = "Weight";
			}
		}

		public class FormApplications
		{
			/// <summary>
			/// Short validation texts for editing applications, their stages and their results.
			/// None of them ends in a period.
			/// </summary>
			public class Error
			{
				public static string ListNoSelect = "Select application first";
				public static string StageName = "Stage name cannot be empty";
				public static string ResultName = "Result name cannot be empty";
				public static string ApplicationBad = "Bad application name";
				public static string ApplicationNoStages = "Not even a single stage created";
				public static string ApplicationNoResults = "Not even a single result created";
				public static string ApplicationFinishStages = "Finish with stages first";
				public static string ApplicationFinishResults = "Finish with results first";
				public static string InvalidValue = "Value is not valid";
			}
			public class Message
			{
				/// <summary>
				/// These texts use \n to break lines, so their line layout is fixed in the strings
				/// themselves. ApplicationSelected spans three lines this way.
				/// </summary>
				public static string ApplicationOverwrite = "Application with given name already exists.\nAre you sure want to overwrite it?";
				public static string ApplicationDelete = "Are you sure want to delete selected applications?";
				public static string ApplicationSelected = "This application is already selected for current analysis.\nSaving will not affect loaded application data.\nPlease reselect application for current analysis again if you want to use updated application instead of loaded.";
				public static string StageDelete = "Are you sure want to delete selected stage?";
				public static string ResultDelete = "Are you sure want to delete selected result?";
			}
		}

		/// <summary>
		/// All seven texts are upper case, unlike the rest of the class. Any new text added beside
		/// them would need the same style to match.
		/// </summary>
		public class FormBalance
		{
			public static string CalibrateStart = "CALIBRATION IS STARTED";
			public static string CalibratePrompt = "PLACE CALIBRATION WEIGHT";
			public static string CalibrateProgress = "CALIBRATING...";
			public static string CalibrateEnd = "CALIBRATION IS FINISHED";
			public static string Error = "ERROR";
			public static string Offline = "OFFLINE";
			public static string NotReady = "NOT READY";
		}

		public class FormBrowser
		{
			public class Message
			{
				public static string DumpConfirmation = "Are you sure want to dump current crucibles data as result?";
			}
		}

		/// <summary>
		/// SupportedVersions is a caption, while FurnaceOpen is a yes/no question about opening the
		/// furnace while it is hot.
		/// </summary>
		public class FormController
		{
			public static string SupportedVersions = "Supported versions";
			public static string FurnaceOpen = "Are you sure want to open furnace when the heaters are on or the temperature is high?";
		}

		public class FormCrucibles
		{
			/// <summary>
			/// Only DeleteCrucible is a question; the other five texts report why an add, delete or
			/// ignore action on a crucible cannot proceed.
			/// </summary>
			public static string DeleteCrucible = "Are you sure want to delete selected nonempty crucible?";
			public static string EmptyAdd = "Cannot add empty crucibles anymore";
			public static string EmptyDelete = "No empty crucibles to delete";
			public static string Ignore = "Cannot ignore selected crucible";
			public static string SelectAdd = "Cannot add empty crucible at given position";
			public static string SelectDelete = "Cannot delete crucible at given position";
		}

		public class FormHeater
		{
			/// <summary>
			/// Starts with "Warning:" and a \n line break, so the warning title and the explanation
			/// appear on separate lines.
			/// </summary>
			public static string Manual = "Warning:\nTemperature regulation and heating limiter are disabled in manual mode.";
		}

		public class FormLogin
		{
			/// <summary>
			/// Holds the display text "Default", not a culture name.
			/// </summary>
			public static string Language = "Default";
			public class Error
			{
				/// <summary>
				/// These texts name the account levels Guest, Laborer and Operator, whose display
				/// names are also held in User.Level. The two sets are separate fields with the
				/// same wording.
				/// </summary>
				public static string Login = "Wrong account name of password";
				public static string ModifyGuest = "Guest account cannot create or modify accounts";
				public static string ModifyLaborer = "Laborer account cannot create or modify accounts";
				public static string ModifyOperator = "Create or modify account by operator is prohibited by administrator";
				public static string ModifyNoSelect = "Select account first";
				public static string ModifyLevel = "Your level is lower of account selected";
				public static string AddNameEmpty = "Account name cannot be empty";
				public static string AddNameUnique = "Account name is not unique";
				public static string AddPassword = "Error while retyping a password";
				public static string AddPasswordEmpty = "Empty password is prohibited by administrator";
				public static string AddLevel = "You cannot create account of higher level";
				public static string DelSpecial = "You cannot delete this account";
			}
			public class Message
			{
				public static string DeleteUser = "Are you sure want to delete selected account?";
			}
		}

		public class FormMain
		{
			public class Message
			{
				/// <summary>
				/// UpdateLayout is a plain notice, while DeleteLayout and Exit are confirmation
				/// questions.
				/// </summary>
				public static string UpdateLayout = "Layout was saved/updated.";
				public static string DeleteLayout = "Are you sure want to delete selected layout?";
				public static string Exit = "Are you sure want to exit? All progress will be lost.";
			}
		}

		public class FormMotor
		{
			public class Message
			{
				/// <summary>
				/// Both texts are past-tense notices that a calibration read or write took place.
				/// </summary>
				public static string CalibrationRead = "Calibration was read.";
				public static string CalibrationWrite = "Calibration was written.";
			}
		}

		public class FormMsg
		{
			/// <summary>
			/// Captions for seven generic dialog buttons. Cancel, Yes and No repeat texts held in
			/// Flow.Button and Config.Converter, each as its own field.
			/// </summary>
			public static string Abort = "Abort";
			public static string Cancel = "Cancel";
			public static string Ignore = "Ignore";
			public static string No = "No";
			public static string Ok = "Ok";
			public static string Retry = "Retry";
			public static string Yes = "Yes";
		}

		public class FormResults
		{
			/// <summary>
			/// Group labels with the same names and text as three fields of Crucible.
			/// </summary>
			public class Groups
			{
				public static string Empty = "Empty";
				public static string Group = "Group";
				public static string Reference = "Reference";
			}
			public class Error
			{
				public static string SelectNone = "Select crucible first";
			}
			/// <summary>
			/// Stages and Results here share names with the Stages and Results wording used in
			/// FormApplications messages, but they are short tooltip labels.
			/// </summary>
			public class Tip
			{
				public static string Stages = "Stages";
				public static string Results = "Results";
			}
		}

		public class FormSplash
		{
			/// <summary>
			/// All three texts end in "...", marking steps still in progress.
			/// </summary>
			public static string Communications = "Communications...";
			public static string Finalizing = "Finalizing...";
			public static string Initializing = "Initializing...";
		}

		public class Gas
		{
			public static string Oxygen = "Oxygen";
			public static string Nitrogen = "Nitrogen";
			/// <summary>
			/// None gives a text for the case with no gas, next to the two gas names.
			/// </summary>
			public static string None = "None";
		}

		public class Graph
		{

			/// <summary>
			/// Axis labels take the form symbol, comma, unit: "t, s" for time in seconds, "T, °C"
			/// for temperature and "w, mg" for sample weight.
			/// </summary>
			public class Ort
			{
				public static string Time = "t, s";
				public static string Temperature = "T, °C";
				public static string Sample = "w, mg";
				public static string Loss = "W, 10%";
				public static string Power = "P, pwm";
			}
			/// <summary>
			/// Names for plotted series. FirstDerivative, Power and Setpoint sit next to three
			/// separate temperature series: coil, crucible and heater.
			/// </summary>
			public class Tip
			{
				public static string FirstDerivative = "First derivative";
				public static string PID = "PID";
				public static string Power = "Power";
				public static string Setpoint = "Setpoint";
				public static string Temperature = "Temperature";
				public static string TemperatureCoil = "Coil";
				public static string TemperatureCrucible = "Crucible temperature";
				public static string TemperatureHeater = "Heater temperature";
				public static string Weight = "Weight";
				public static string WeightLoss = "Weight loss";
			}
			/// <summary>
			/// Short labels, without colons, for the values read at a point of a graph.
			/// </summary>
			public class Info
			{
				public static string Temperature = "Temperature";
				public static string Time = "Time";
				public static string Weight = "Weight";
				public static string Setpoint = "Setpoint";
			}
		}

		public class Heater
		{
			/// <summary>
			/// Error texts for the heater. Most come in heating and cooling pairs for each
			/// temperature, and each Max entry reports a disconnected thermocouple. Heating and
			/// Regulating at the end name two modes rather than errors.
			/// </summary>
			public static string ErrorOverheat = "Overheating! Switch off the furnace immediately!";
			public static string ErrorTccCooling = "Coil temperature is not decreasing!";
			public static string ErrorTccHeating = "Coil temperature is not increasing!";
			public static string ErrorTccTcf = "Coil temperature is lower than furnace temperature!";
			public static string ErrorTccMax = "Coil thermocouple is disconnected!";
			public static string ErrorTcfCooling = "Furnace temperature is not decreasing!";
			public static string ErrorTcfHeating = "Furnace temperature is not increasing!";
			public static string ErrorTcfMax = "Furnace thermocouple is disconnected!";
			public static string Heating = "Heating";
			public static string Regulating = "Regulating";
		}

		public class LIMS
		{
			/// <summary>
			/// Import and export texts mirror each other: ConfigMissing, Nothing and Error exist
			/// for both. ImportErrorNoData has no export counterpart.
			/// </summary>
			public class Message
			{
				public static string ImportConfigMissing = "Import is not enabled in the current application.";
				public static string ImportNothing = "There is error in the import definition file (check error logs) or nothing specified to import.";
				public static string ImportError = "An error occurs during import.";
				public static string ImportErrorNoData = "No data left to import.";
				public static string ExportConfigMissing = "Export is not enabled in the current application.";
				public static string ExportNothing = "There is error in the export definition file (check error logs) or nothing specified to export.";
				public static string ExportError = "An error occurs during export.";
			}
		}

		public class Pdf
		{
			/// <summary>
			/// Both texts use \n to start their second sentence on a new line.
			/// </summary>
			public static string Open = "Unable to open pdf-file.\nPlease check if you have it already opened with external application, close and repeat if necessary.";
			public static string Show = "Can't display pdf-file.\nPerhaps there is no Adobe Acrobat Reader installed.";

			public class Graph
			{
				public static string Caption = "Graph report";
			}
			/// <summary>
			/// N, Id and Weight repeat under Print.Column with the same text, as separate fields.
			/// </summary>
			public class Results
			{
				public static string Average = "Average";
				public static string Caption = "Results report";
				public static string Id = "Id";
				public static string N = "N";
				public static string Deviation = "Deviation";
				public static string Weight = "Weight";
			}
		}
		public class Print
		{
			/// <summary>
			/// Column headings for a printed crucible table; N, Id and Weight share their wording
			/// with Pdf.Results.
			/// </summary>
			public class Column
			{
				public static string N = "N";
				public static string Id = "Id";
				public static string Weight = "Weight";
				public static string Crucible = "Crucible";
				public static string Lid = "Lid";
			}
			/// <summary>
			/// Labels end in a colon so that a value can follow. ApplicationDescription, LidsOpen
			/// and LidsClose end in a period and stand as complete lines.
			/// </summary>
			public class Text
			{
				public static string Version = "Elrivio version:";
				public static string Analyse = "Analyse made:";
				public static string Operator = "Operator:";
				public static string Caption = "Caption:";
				public static string Application = "Application:";
				public static string Average = "AVG:";
				public static string StandardDeviation = "STD:";
				public static string ApplicationDescription = "Application description.";
				public static string Deviation = "Deviation:";
				public static string LidsOpen = "Lids open.";
				public static string LidsClose = "Lids close.";
				public static string TemperatureCalibration = "Temperature calibration:";
				public static string TrefType = "Tref type:";
				public static string TrefOffset = "Tref offset:";
				public static string MotorFactor = "Motor factor:";
			}
		}

		public class Procedure
		{
			/// <summary>
			/// Reports failed compilation of a formula; the Formula texts below describe the names
			/// a formula can use.
			/// </summary>
			public static string FormulaErrors = "There are errors during compilation";
			public class Formula
			{
				/// <summary>
				/// Each text gives a long name, its unit in mg, and a one-letter synonym. The texts
				/// give X[0] as the sample weight and X[x] as the weight at the end of stage x, so
				/// SampleWeight and StageWeight share the array name X.
				/// </summary>
				public static string Blank = "Array of blank weights (mg) at the end of stage. Usage: Blank[x], where x is a stage number. Synonym: Y[]";
				public static string EmptyCrucibleWeight = "Empty crucible weight (mg). Synonym: A";
				public static string LidWeight = "Lid weight (mg). Synonym: B";
				public static string ReferenceLidWeight = "Reference lid weight (mg). Synonym: D";
				public static string ReferenceWeight = "Reference crucible weight (mg). Synonym: C";
				/// <summary>
				/// Result is the only array described here without a unit, since results are
				/// indexed by result number rather than by stage.
				/// </summary>
				public static string Result = "Array of results. Usage: Result[x], where x is a result number. Synonym: R[]";
				public static string SampleWeight = "Sample weight (mg). Synonym: X[0]";
				public static string StageWeight = "Array of sample weights at the end of stage (mg). Usage: StageWeight[x], where x is a stage number. Synonym: X[]";
			}
		}
		public class Stage
		{
			/// <summary>
			/// Four stop conditions for a stage: by deviation, by maximum time, by stability and by
			/// time.
			/// </summary>
			public static string Deviation = "Stop by deviation";
			public static string MaxTime = "Stop by maximum time";
			public static string Stability = "Stop by stability";
			public static string Time = "Stop by time";
		}

		public class Units
		{
			/// <summary>
			/// Unit suffixes shown after values. DegPerMinute pairs the degree sign with a
			/// per-minute rate.
			/// </summary>
			public static string Degree = "°C";
			public static string DegPerMinute = "°C/min";
			public static string Mg = "mg";
			public static string Percent = "%";
			public static string V = "V";
		}

		public class User
		{
			/// <summary>
			/// Display names only; the strings carry no rank. FormLogin.Error.ModifyLevel and
			/// AddLevel speak of higher and lower levels, which these texts alone do not define.
			/// </summary>
			public class Level
			{
				public static string Administrator = "Administrator";
				public static string Debugger = "Debugger";
				public static string Guest = "Guest";
				public static string Laborer = "Laborer";
				public static string Operator = "Operator";
			}
		}
	}
}
