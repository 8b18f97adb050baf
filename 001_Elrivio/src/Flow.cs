/*
 * Drives the analyser through its whole operating cycle as a state machine in which exactly one
 * step method is active, called on every 500 ms Windows Forms timer tick with a counter of that
 * step's ticks starting at 1. Long-lived steps (Init…, Weighing…, Work, WorkNextCrucible,
 * WorkDelay, Cooldown, CooldownWait) are entered fresh through Step. Short device actions such as
 * MotorRotate, FurnaceOpen, BalanceTare or CarouselDown are entered with reset false and hand
 * control back through Step(), after which the caller resumes at its next counter value. The
 * normal path runs Init through the Init checks to Cooldown, CooldownWait and Weighing, then
 * through the weighing steps into the Work, WorkNextCrucible and WorkDelay loop until the analysis
 * finishes, and back to Cooldown. All state is static and shared by every step, notably the
 * carousel target position, the software balance tare and the text and error shown to the
 * operator.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace Elrivio
{
    /// <summary>
    /// Every member is static, so there is a single flow per process and every step reads and
    /// writes the same fields.
    /// </summary>
    public class Flow
    {
        /// <summary>
        /// True while, on a device configured without a lid mechanism, the operator has placed lids
        /// by hand. ExtraAddLidsNext sets it, and ExtraRemoveLidsWait and Weighing clear it. Work
        /// compares it with the current stage's Lids flag.
        /// </summary>
        static bool _extraLids = false;
        /// <summary>
        /// Set in WeighingEmptyCheck when the device has lids and any procedure stage uses them. It
        /// makes WeighingLidsPrompt ask the operator, and makes WeighingLidsFindNext and
        /// WeighingLidsWeight weigh each crucible's lid.
        /// </summary>
        static bool _weighingLids = false;
        /// <summary>
        /// Both flags are reset on Cooldown's first tick and set when the furnace is already below
        /// CooldownTemperature on that tick. The first makes CooldownWait proceed at once; the
        /// second stops CooldownWait from closing the furnace.
        /// </summary>
        static bool _cooldownSkipStabilize = false;
        static bool _cooldownSkipFurnaceClose = false;
        /// <summary>
        /// Copied from Config.Instance.Shutdown when an analysis finishes. Weighing shuts the
        /// application down after 60 s without a press while it is still set. A Skip press in
        /// CooldownWait clears it.
        /// </summary>
        static bool _shutdown = false;

        /// <summary>
        /// Software tare subtracted from Balance.Weight wherever a net weight is needed.
        /// BalanceTare sets it to 0 after a hardware tare, or to the current reading when it
        /// accepts an unstable balance. WorkNextCrucible may set it to the average weight instead.
        /// </summary>
        static double _balanceTare = 0;

        /// <summary>
        /// Every step has this shape. The counter counts the 500 ms ticks since the step was
        /// entered, starting at 1, so counter 2*n is n seconds in.
        /// </summary>
        delegate void FlowStep(int counter);
        static FlowStep _flowStepCurrent = Init;
        /// <summary>
        /// One-level return address: substeps go back to it through Step(). Entering another step
        /// with reset false from inside a substep would overwrite it and lose the original caller.
        /// </summary>
        static FlowStep _flowStepPrevious = Init;
        static int _flowStepCounterCurrent = 0;       // Current step counter from 1 to x (500ms)
        static int _flowStepCounterPrevious = 0;      // Previous step counter from 1 to x (500ms)
        static string _flowStepText = null;        // Step text
        /// <summary>
        /// Non-null makes IsError true. Step clears it on every transition, so an error only lasts
        /// until the step changes.
        /// </summary>
        static string _flowStepErrorText = null;   // Step error text

        /// <summary>
        /// Time at which WorkNextCrucible started the current crucible cycle; WorkDelay waits until
        /// 16 s after it.
        /// </summary>
        static DateTime _workCycle;

        static bool _paused = false;

        /// <summary>
        /// Target carousel position for MotorRotate, from 1 to 20. WorkNextCrucible also advances
        /// from it, so it tracks the last requested position rather than the motor reading.
        /// </summary>
        static int _motorRotatePosition;
        /// <summary>
        /// The caller's step text, kept while MotorRotate overwrites the text with its progress and
        /// restored when the rotation returns.
        /// </summary>
        static string _motorRotateOldText;

        /// <summary>
        /// Raised on every tick before the pause check, so listeners keep updating even while
        /// Paused.
        /// </summary>
        public static event TimerTickDelegate TimerTick;
        public delegate void TimerTickDelegate();

        private static Timer _timer;
        /// <summary>
        /// Makes the tick handler skip a tick that arrives before the previous step call has
        /// returned, so a step is never re-entered.
        /// </summary>
        private static bool _flowStepExecuting; // Inside step loop

        public static bool Paused
        {
            get { return _paused; }
            set { _paused = value; }
        }

        /// <summary>
        /// Shows the active step and the remembered one, e.g. "MotorRotate (WorkNextCrucible)"
        /// while a substep runs for WorkNextCrucible.
        /// </summary>
        public static String GetFlowStep
        {
            get
            {
                return _flowStepCurrent.Method.Name + " (" + _flowStepPrevious.Method.Name + ")";
            }
        }

        /// <summary>
        /// The info text is read by reflection from a static field of Msg.Flow.Info with the same
        /// name as the current step method, so renaming a step method needs that field renamed too.
        /// A missing field is logged and a fixed message is returned instead.
        /// </summary>
        public static String GetFlowStepInfo
        {
            get
            {
                try
                {
                    return 
                        typeof(Msg.Flow.Info).InvokeMember(_flowStepCurrent.Method.Name, BindingFlags.GetField,
                            null, null, null).ToString() + 
                            (_flowStepText != null ? ("\n\r" + _flowStepText) : "") +
                            (_flowStepErrorText != null ? ("\n\r" + _flowStepErrorText) : "");
                }
                catch (Exception exception)
                {
                    Error.Log("Flow.GetFlowStepInfo: " + _flowStepCurrent.Method.Name, exception);
                    return "Missing step info, please check logs!!!";
                }
            }
        }

        public static String GetFlowStepTime
        {
            get
            {
                // Ticks are halved to whole seconds before formatting, e.g. counter 125 gives 62.
                return (_flowStepCounterCurrent / 2).ToTime();
            }
        }

        public static bool IsError
        {
            get
            {
                return _flowStepErrorText != null;
            }
        }

        /// <summary>
        /// The timer raises Tick on the UI thread every 500 ms, so steps may touch forms directly.
        /// The first tick runs Init with counter 1, because the counter is incremented before each
        /// call.
        /// </summary>
        public static void Start()
        {
            _timer = new Timer();
            _timer.Interval = 500;
            _timer.Tick += new EventHandler(Timer_Tick);
            _timer.Start();
        }

        public static void Stop()
        {
            _timer.Stop();
        }

        static void Timer_Tick(object sender, EventArgs e)
        {
            if (TimerTick != null) TimerTick();
            // While paused the counter does not advance, so the step resumes at the same tick
            // count.
            if (_paused) return;

            if (!_flowStepExecuting)
            {
                _flowStepExecuting = true;
                // Incremented before the call, so each step sees 1 on its first tick.
                _flowStepCounterCurrent++;
                _flowStepCurrent(_flowStepCounterCurrent);
                _flowStepExecuting = false;
            }
        }

        // Execution step
        // null > Previous step resumes with its remembered counter
        // step > Remember last step information
        //      > New step executes from 1
        static void Step(FlowStep step = null, bool reset = true)
        {
            // On return the caller gets back its saved counter without an increment, so the next
            // tick runs its following branch. For example, WorkNextCrucible calls CarouselDown at
            // 7 and resumes at 8.
            if (step == null)
            {
                _flowStepCurrent = _flowStepPrevious;
                _flowStepCounterCurrent = _flowStepCounterPrevious;
            }
            else
            {
                // Only fresh steps clear the operator buttons through FormFlow.WantNoAction.
                // Substeps pass false, so the caller's buttons are left as they are.
                if (reset) FormFlow.WantNoAction();
                _flowStepPrevious = _flowStepCurrent;
                _flowStepCurrent = step;
                _flowStepCounterPrevious = _flowStepCounterCurrent;
                _flowStepCounterCurrent = 0;
            }
            ResetError();
        }

        /// <summary>
        /// Like the info text, the error text comes from a Msg.Flow.Error field named after the
        /// current step method. Steps call this at their timeout counter, e.g. counter 10 in
        /// CarouselDown is 5 s, and usually keep waiting afterwards.
        /// </summary>
        static void SetError()
        {
            try
            {
                _flowStepErrorText =
                        typeof(Msg.Flow.Error).InvokeMember(_flowStepCurrent.Method.Name, BindingFlags.GetField,
                            null, null, null).ToString();
            }
            catch (Exception exception)
            {
                Error.Log("Flow.SetError: " + _flowStepCurrent.Method.Name, exception);
                _flowStepErrorText = "Missing step error, please check logs!!!";
            }
        }

        static void ResetError()
        {
            _flowStepErrorText = null;
        }

        static void SetText()
        {
            SetText(null);
        }

        static void SetText(string text)
        {
            _flowStepText = text;
        }



        /// <summary>
        /// In no-lids mode, asks the operator to continue before lids are placed by hand. After the
        /// press it drives OutLids, OutCover and OutCushioning on every tick, and moves to
        /// ExtraAddLidsWait once InFurnaceClosed reads false. Alarm is called on every tick that
        /// does not move on.
        /// </summary>
        static void ExtraAddLidsPrompt(int counter)
        {
            if (counter == 1)
            {
                FormFlow.WantActionOne(Msg.Flow.Button.Continue, "Buttons.exclamation.ico");
                SetText();
            }

            if (FormFlow.ButtonPressed > 0)
            {
                if (!ElrivioCom.OutLids) ElrivioCom.OutLids = true;
                if (!ElrivioCom.OutCover) ElrivioCom.OutCover = true;
                if (!ElrivioCom.OutCushioning) ElrivioCom.OutCushioning = true;
                if (!ElrivioCom.InFurnaceClosed)
                {
                    Step(ExtraAddLidsWait);
                    return;
                }
            }
            ElrivioCom.Alarm();
        }

        /// <summary>
        /// Waits for the operator to confirm that the lids are placed. The press turns the three
        /// outputs back off; once InFurnaceClosed reads true, the flow continues to
        /// ExtraAddLidsNext, while a press with the furnace not closed only raises the alarm.
        /// </summary>
        static void ExtraAddLidsWait(int counter)
        {
            if (counter == 1)
            {
                FormFlow.WantActionOne(Msg.Flow.Button.Continue, "Buttons.ok.ico");
            }

            if (FormFlow.ButtonPressed > 0)
            {
                if (ElrivioCom.OutLids) ElrivioCom.OutLids = false;
                if (ElrivioCom.OutCover) ElrivioCom.OutCover = false;
                if (ElrivioCom.OutCushioning) ElrivioCom.OutCushioning = false;
                if (ElrivioCom.InFurnaceClosed)
                {
                    Step(ExtraAddLidsNext);
                }
                else
                    ElrivioCom.Alarm();
            }
            else
            {
                // With NoLidsAddDelay seconds configured, every NoLidsAddDelay*2 ticks the
                // carousel moves to the next occupied position, e.g. a delay of 15 rotates on
                // counters 30, 60 and 90. MotorRotate returns here with the counter it left, so
                // the timing continues.
                if (Config.Instance.NoLidsAddDelay > 0 && counter % (Config.Instance.NoLidsAddDelay * 2) == 0)
                {
                    // i starts at 1 to skip the current position, and positions wrap from 20 to 1,
                    // e.g. current 18 plus 5 gives 23, then 3.
                    for (int i = 1; i < 20; i++)
                    {
                        Int32 motorPositionNext = ElrivioCom.MotorPosition + i;
                        if (motorPositionNext > 20) motorPositionNext -= 20;
                        if (Crucible.InPosition(Analyse.Result.Crucibles, motorPositionNext) != null)
                        {
                            _motorRotatePosition = motorPositionNext;
                            Step(MotorRotate, false);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Weighs hand-placed lids one crucible at a time: counter 1 rotates to the first crucible,
        /// from the current position on, whose WeightLid is 0; counter 2 tares; counter 3 lowers
        /// the carousel; and from counter 4 the lid weight is read. When no crucible lacks a lid
        /// weight, the lids are marked present and Work restarts the stage setup.
        /// </summary>
        static void ExtraAddLidsNext(int counter)
        {
            Crucible crucible;
            if (counter == 1)
            {
                FormFlow.WantActionOne(Msg.Flow.Button.Cancel, "Buttons.cancel.ico");
                // i starts at 0 so that the crucible already in position is checked first.
                for (int i = 0; i < 20; i++)
                {
                    Int32 motorPositionNext = ElrivioCom.MotorPosition + i;
                    if (motorPositionNext > 20) motorPositionNext -= 20;
                    crucible = Crucible.InPosition(Analyse.Result.Crucibles, motorPositionNext);
                    if (crucible != null && crucible.WeightLid == 0)
                    {
                        _motorRotatePosition = motorPositionNext;
                        Step(MotorRotate, false);
                        return;
                    }
                }
                _extraLids = true;
                Step(Work);
            }
            else if (counter == 2)
            {
                Step(BalanceTare, false);
            }
            else if (counter == 3)
            {
                Step(CarouselDown, false);
            }
            else
            {
                if (FormFlow.ButtonPressed > 0)
                {
                    Step(ExtraAddLidsPrompt);
                    SetText();
                }
                else
                {
                    crucible = Crucible.InPosition(Analyse.Result.Crucibles, ElrivioCom.MotorPosition);
                    // The lid sits on a crucible that already holds the sample, so the lid alone
                    // is the net reading minus the crucible's last recorded point weight and its
                    // empty weight. For example, net 31.5 with last point 1.2 and crucible 20.0
                    // gives 10.3.
                    double lidWeight = Balance.Weight - _balanceTare -
                                       crucible.PointWeight[crucible.PointWeight.Length - 1]
                                       - crucible.WeightCrucible;
                    SetText(Msg.Flow.Text.LidWeight + " " + ((int)(lidWeight * 1000)));
                    // A lid is accepted only above 5 on a stable balance; re-entering
                    // ExtraAddLidsNext at counter 1 then looks for the next one. The timeout at 40
                    // ticks (20 s) only shows the error and keeps waiting.
                    if (Balance.IsStable && lidWeight > 5)
                    {
                        crucible.WeightLid = lidWeight;
                        Analyse.OnCrucibleModified();
                        Analyse.CalculateResults(false);
                        Step(ExtraAddLidsNext);
                    }
                    if (counter == 40) SetError();
                }
            }
        }

        /// <summary>
        /// Same output sequence as ExtraAddLidsPrompt, leading to ExtraRemoveLidsWait so that the
        /// operator can take the lids off by hand.
        /// </summary>
        static void ExtraRemoveLidsPrompt(int counter)
        {
            if (counter == 1)
            {
                FormFlow.WantActionOne(Msg.Flow.Button.Continue, "Buttons.exclamation.ico");
                SetText();
            }

            if (FormFlow.ButtonPressed > 0)
            {
                if (!ElrivioCom.OutLids) ElrivioCom.OutLids = true;
                if (!ElrivioCom.OutCover) ElrivioCom.OutCover = true;
                if (!ElrivioCom.OutCushioning) ElrivioCom.OutCushioning = true;
                if (!ElrivioCom.InFurnaceClosed)
                {
                    Step(ExtraRemoveLidsWait);
                    return;
                }
            }
            ElrivioCom.Alarm();
        }

        /// <summary>
        /// On confirmation with the furnace closed, every crucible's WeightLid is zeroed and the
        /// results are recalculated, so later stages compute without lids; then Work restarts the
        /// stage setup. NoLidsRemoveDelay rotates the carousel the same way NoLidsAddDelay does in
        /// ExtraAddLidsWait.
        /// </summary>
        static void ExtraRemoveLidsWait(int counter)
        {
            if (counter == 1)
            {
                FormFlow.WantActionOne(Msg.Flow.Button.Continue, "Buttons.ok.ico");
            }

            if (FormFlow.ButtonPressed > 0)
            {
                if (ElrivioCom.OutLids) ElrivioCom.OutLids = false;
                if (ElrivioCom.OutCover) ElrivioCom.OutCover = false;
                if (ElrivioCom.OutCushioning) ElrivioCom.OutCushioning = false;
                if (ElrivioCom.InFurnaceClosed)
                {
                    foreach (Crucible crucible in Analyse.Result.Crucibles) crucible.WeightLid = 0;
                    Analyse.OnCrucibleModified();
                    Analyse.CalculateResults(false);
                    _extraLids = false;
                    Step(Work);
                }
                else
                    ElrivioCom.Alarm();
            }
            else
            {
                if (Config.Instance.NoLidsRemoveDelay > 0 && counter % (Config.Instance.NoLidsRemoveDelay * 2) == 0)
                {
                    for (int i = 1; i < 20; i++)
                    {
                        Int32 motorPositionNext = ElrivioCom.MotorPosition + i;
                        if (motorPositionNext > 20) motorPositionNext -= 20;
                        if (Crucible.InPosition(Analyse.Result.Crucibles, motorPositionNext) != null)
                        {
                            _motorRotatePosition = motorPositionNext;
                            Step(MotorRotate, false);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the current stage of Analyse. On no-lids devices, counter 1 diverts to the hand
        /// lid prompts, with purge on and both gases off, when _extraLids disagrees with the
        /// stage's Lids flag. Counter 2 raises the carousel, counter 3 moves the lids to match the
        /// stage, and counter 4 applies purge off, gases, heater set point and speed before the
        /// crucible loop starts.
        /// </summary>
        static void Work(int counter)
        {
            if (counter == 1)
            {
                if (Config.Instance.DeviceNoLids) // If device have no lids mode enabled
                {
                    if (_extraLids && !Analyse.Result.Procedure.Stages[Analyse.GetStageNumber].Lids)
                    {
                        ElrivioCom.OutPurge = true;
                        ElrivioCom.OutOxygen = false;
                        ElrivioCom.OutNitrogen = false;
                        Step(ExtraRemoveLidsPrompt);
                        return;
                    }
                    else if (!_extraLids && Analyse.Result.Procedure.Stages[Analyse.GetStageNumber].Lids)
                    {
                        ElrivioCom.OutPurge = true;
                        ElrivioCom.OutOxygen = false;
                        ElrivioCom.OutNitrogen = false;
                        Step(ExtraAddLidsPrompt);
                        return;
                    }
                }
                ElrivioCom.Alarm();
            }
            else if (counter == 2)
            {
                Step(CarouselUp, false);
            }
            else if (counter == 3)
            {
                if (Analyse.GetStage.Lids) Step(LidsDown, false);
                else Step(LidsUp, false);
            }
            else
            {
                ElrivioCom.OutPurge = false;
                ElrivioCom.OutOxygen = Analyse.GetStage.Oxygen;
                ElrivioCom.OutNitrogen = Analyse.GetStage.Nitrogen;
                Heater.SetPoint = Analyse.GetStage.Temperature;
                Heater.Speed = Analyse.GetStage.Speed;
                // Ignore is true only for Deviation and Stability stages.
                FormCrucibles.Ignore = Analyse.GetStage.StageType == Procedure.StageType.Deviation
                                    || Analyse.GetStage.StageType == Procedure.StageType.Stability;
                Step(WorkNextCrucible);
            }
        }

        static void WorkNextCrucible(int counter)
        {
            // Rebuilt on every tick so the stage and elapsed times stay current; the stage number
            // is shown counting from 1.
            String prompt = Msg.Flow.Text.Stage + " " + Analyse.GetStage.Name + " ("
                + (Analyse.GetStageNumber + 1) + "/" + Analyse.Result.Procedure.Stages.Length
                + ")\n" + Msg.Flow.Text.AnalyseTime + " " + Analyse.GetTimeAnalyse.ToTime()
                + "\n" + Msg.Flow.Text.StageTime + " " + Analyse.GetTimeStage.ToTime()
                + " (" + Analyse.GetTimeSetStage.ToTime() + ")";
            // One carousel cycle: counter 1 advances the target position and rotates; counter 2
            // may switch purge on and skips empty positions; counter 6 takes the tare; counter 7
            // lowers the carousel; counter 11 hands over to WorkDelay. The ticks in between only
            // wait, so about 2 s pass between counters 2 and 6 and between 7 and 11.
            SetText(prompt);
            if (counter == 1)
            {
                _workCycle = DateTime.Now;
                // Advances from the last target, not from the motor reading, with 20 wrapping to
                // 1. Every position is therefore visited in turn, occupied or not.
                _motorRotatePosition = _motorRotatePosition == 20 ? 1 : _motorRotatePosition + 1;
                Step(MotorRotate, false);
            }
            else if (counter == 2)
            {
                // Purge is considered only while it is off and once the stage's set time exceeds
                // its Purging value. With Liquid set, purge turns on only when every crucible has
                // MarkLiquidStable; otherwise it turns on at once. Work switches it off again at
                // the next stage setup.
                if (Analyse.GetTimeSetStage != 0
                    && !ElrivioCom.OutPurge
                    && Analyse.GetTimeSetStage > Analyse.GetStage.Purging)
                {
                    bool stable = true;
                    if (Analyse.GetStage.Liquid > 0)
                        foreach (Crucible crucible in Analyse.Result.Crucibles)
                            if (!crucible.MarkLiquidStable)
                            {
                                stable = false;
                                break;
                            }

                    if (ElrivioCom.OutPurge != stable) ElrivioCom.OutPurge = stable;
                }

                // An empty position skips the weighing and goes straight to WorkDelay.
                if (Crucible.InPosition(Analyse.Result.Crucibles, _motorRotatePosition) == null)
                {
                    Step(WorkDelay);
                }
            }
            else if (counter == 6)
            {
                // With purge off, the average balance weight becomes the software tare. With purge
                // on, the balance is tared through BalanceTare instead, which zeroes _balanceTare.
                if (!ElrivioCom.OutPurge)
                    _balanceTare = Balance.GetAverageWeight;
                else
                    Step(BalanceTare, false);
            }
            else if (counter == 7)
            {
                Step(CarouselDown, false);
            }
            else if (counter == 11)
                Step(WorkDelay);
        }

        /// <summary>
        /// Holds each crucible cycle to at least 16 s from _workCycle, then passes the position,
        /// tare and average furnace temperature to Analyse.Ready. A finished analysis waits for the
        /// calculation to end, then switches the heater off, saves, refreshes the browser, prints,
        /// exports and deletes the crucibles before Cooldown. Otherwise Work sets up the stage
        /// again when Ready is true, or the next crucible cycle starts.
        /// </summary>
        private static void WorkDelay(int counter)
        {
            // Raised on every tick while a gas output is on but InGas reads false.
            ElrivioCom.Warning = (
                ElrivioCom.OutOxygen || ElrivioCom.OutNitrogen
                ) && !ElrivioCom.InGas;

            if ((DateTime.Now - _workCycle).TotalSeconds < 16) return;

            bool ready = Analyse.Ready(_motorRotatePosition, _balanceTare, Heater.AverageTemperature);
            if (Analyse.IsFinished)
            {
                if (Analyse.IsCalculating) return;
                if (Heater.SetPoint != 0) Heater.SetPoint = 0;
                Analyse.SaveResult(false);
                FormBrowser.UpdateAnalysis();
                Report.PrintResultsNotepad(true);
                LIMS.DoExport(false);
                // The shutdown choice is latched here and acted on later in Weighing.
                _shutdown = Config.Instance.Shutdown;
                FormCrucibles.Ignore = false;
                Analyse.CruciblesDelete();
                SetText();
                Step(Cooldown);
            }
            else
            {
                if (ready) Step(Work);
                else Step(WorkNextCrucible);
            }
        }

        /// <summary>
        /// Idle state between analyses. It clears the hand-lid flag, stops heater logging on entry
        /// and waits for Continue to start a new analysis. If a shutdown was latched, the
        /// application shuts down after 120 ticks (60 s) without a press.
        /// </summary>
        static void Weighing(int counter)
        {
            _extraLids = false;
            if (counter == 1) FormFlow.WantActionOne(Msg.Flow.Button.Continue);
            if (counter == 1) Heater.LogStop();
            if (FormFlow.ButtonPressed > 0)
            {
                Analyse.NewAnalyse();
                Step(WeighingImport);
            }
            if (counter > 120 && _shutdown)
                App.Shutdown(false);
        }

        /// <summary>
        /// When Analyse reports stored crucibles, the error text is shown as the question. The
        /// operator picks Import (button 1) to deserialize them, or Skip; without stored crucibles
        /// the step moves on at once.
        /// </summary>
        static void WeighingImport(int counter)
        {
            if (!Analyse.IsCruciblesExists)
            {
                Step(WeighingApplicationCheck);
            }
            else
            {
                if (counter == 1)
                {
                    SetError();
                    FormFlow.WantActionTwo(Msg.Flow.Button.Import, "Buttons.import.ico",
                        Msg.Flow.Button.Skip, "Buttons.cancel.ico");
                }

                if (FormFlow.ButtonPressed > 0)
                {
                    if (FormFlow.ButtonPressed == 1)
                        Analyse.CruciblesDeserialize();
                    Step(WeighingApplicationCheck);
                }
            }
        }

        /// <summary>
        /// Lets the operator choose an application and continue. A press with no procedure selected
        /// shows the error and re-arms the button, so this step is only left with
        /// Analyse.Result.Procedure set.
        /// </summary>
        static void WeighingApplicationCheck(int counter)
        {
            if (counter == 1)
            {
                FormResults.CanSelectApplication = true;
                FormFlow.WantActionOne60(Msg.Flow.Button.Continue);
            }

            if (FormFlow.ButtonPressed > 0)
            {
                if (Analyse.Result.Procedure == null)
                {
                    SetError();
                    FormFlow.WantActionOne(Msg.Flow.Button.Continue);
                }
                else
                    Step(WeighingWaitUser);
            }
        }

        /// <summary>
        /// Main weighing menu, re-entered after every cancel or completed weighing. Counter 1
        /// optionally homes the carousel to position 1 and counter 2 opens the furnace, so every
        /// entry opens it again. Counter 3 offers Analyse (button 1, leading to the checks) and
        /// Weight (button 2, leading to the next crucible).
        /// </summary>
        static void WeighingWaitUser(int counter)
        {
            if (counter == 1 && Config.Instance.WeighingMotorHome && ElrivioCom.MotorPosition != 1)
            {
                _motorRotatePosition = 1;
                Step(MotorRotate, false);
            }
            else if (counter == 2) Step(FurnaceOpen, false);
            else
            {
                if (counter == 3)
                {
                    FormFlow.WantActionTwo(Msg.Flow.Button.Analyse, Msg.Flow.Button.Weight);
                    FormCrucibles.Weighing = true;
                    FormResults.CanSelectApplication = true;
                }
                if (FormFlow.ButtonPressed > 0)
                {
                    FormCrucibles.Weighing = false;
                    switch (FormFlow.ButtonPressed)
                    {
                        case 1: Step(WeighingEmptyCheck); break;
                        case 2: Step(WeighingCrucibleFindEmpty); break;
                    }
                }
            }
        }

        /// <summary>
        /// Counter 1 rotates to the first empty crucible from the current position on. In
        /// closed-furnace weighing with none empty, it rotates instead to the first non-reference
        /// crucible whose sample weight is still 0; with neither, it returns to the menu. After the
        /// rotation, counter 2 closes the furnace for an empty crucible or opens it otherwise
        /// (closed-furnace weighing only), counter 3 tares and counter 4 goes to
        /// WeighingCrucibleWeight.
        /// </summary>
        static void WeighingCrucibleFindEmpty(int counter)
        {
            if (counter == 1) FormFlow.WantActionOne(Msg.Flow.Button.Cancel, "Buttons.cancel.ico");
            if (FormFlow.ButtonPressed > 0)
            {
                Step(WeighingWaitUser);
            }
            else if (counter == 1)
            {
                for (int i = 0; i < 20; i++)
                {
                    Int32 motorPositionNext = ElrivioCom.MotorPosition + i;
                    if (motorPositionNext > 20) motorPositionNext -= 20;
                    Crucible crucible = Crucible.InPosition(Analyse.Result.Crucibles, motorPositionNext);
                    if (crucible != null && crucible.IsEmpty)
                    {
                        _motorRotatePosition = motorPositionNext;
                        Step(MotorRotate, false);
                        return;
                    }
                }
                // Find sample if no empty crucible found and weighing in closed furnace
                if (Config.Instance.WeighingFurnaceClosed)
                {
                    for (int i = 0; i < 20; i++)
                    {
                        Int32 motorPositionNext = ElrivioCom.MotorPosition + i;
                        if (motorPositionNext > 20) motorPositionNext -= 20;
                        Crucible crucible = Crucible.InPosition(Analyse.Result.Crucibles, motorPositionNext);
                        if (crucible != null && !crucible.IsRef && crucible.Weights != null && crucible.Weights[0] == 0)
                        {
                            _motorRotatePosition = motorPositionNext;
                            Step(MotorRotate, false);
                            return;
                        }
                    }
                }
                Step(WeighingWaitUser);
            }
            else if (counter == 2)
            {
                if (Config.Instance.WeighingFurnaceClosed)
                {
                    if (Crucible.InPosition(Analyse.Result.Crucibles, ElrivioCom.MotorPosition).IsEmpty)
                        Step(FurnaceClose, false);
                    else
                        Step(FurnaceOpen, false);
                }
            }
            else if (counter == 3)
            {
                Step(BalanceTare, false);
            }
            else Step(WeighingCrucibleWeight);
        }

        /// <summary>
        /// Waits for the crucible on the balance. While InCrucibles reads as it does after
        /// CarouselUp, the carousel is lowered first; then the net weight is shown until it exceeds
        /// 10. The error at 40 ticks (20 s) does not stop the waiting.
        /// </summary>
        static void WeighingCrucibleWeight(int counter)
        {
            if (counter == 1)
                FormFlow.WantActionOne(Msg.Flow.Button.Cancel, "Buttons.cancel.ico");

            if (FormFlow.ButtonPressed > 0)
            {
                Step(WeighingWaitUser);
                SetText();
            }
            else
            {
                if (counter == 40) SetError();
                if (ElrivioCom.InCrucibles)
                {
                    Step(CarouselDown, false);
                }
                else
                {
                    SetText(Msg.Flow.Text.CrucibleWeight + " " + 
                        (int)((Balance.Weight - _balanceTare) * 1000));
                    // There are two ways to accept the reading. With the furnace closed, or
                    // outside closed-furnace weighing, the balance must be stable. In
                    // closed-furnace weighing with the furnace open, Balance.IsOk is enough.
                    if (((!Config.Instance.WeighingFurnaceClosed || ElrivioCom.InFurnaceClosed) && Balance.IsStable && Balance.Weight - _balanceTare > 10)
                        ||
                        (Config.Instance.WeighingFurnaceClosed && ElrivioCom.InFurnaceOpened && Balance.IsOk && Balance.Weight - _balanceTare > 10))
                    {
                        Crucible crucible = Crucible.InPosition(Analyse.Result.Crucibles, ElrivioCom.MotorPosition);
                        // The empty weight is stored only in the first case; a reading taken with
                        // the furnace open leaves WeightCrucible unchanged.
                        if (!Config.Instance.WeighingFurnaceClosed || ElrivioCom.InFurnaceClosed)
                            crucible.WeightCrucible = Balance.Weight - _balanceTare;
                        // Reference crucibles, and crucibles weighed closed in closed-furnace
                        // mode, get a single sample weight of 0 and the search continues. All
                        // others go on to the sample weight.
                        if (crucible.IsRef || (Config.Instance.WeighingFurnaceClosed && ElrivioCom.InFurnaceClosed))
                        {
                            crucible.Weights = new Double[] { 0 };
                            Analyse.OnCrucibleModified();
                            Analyse.CalculateResults(false);
                            Step(WeighingCrucibleFindEmpty);
                            SetText();
                        }
                        else
                        {
                            Analyse.OnCrucibleModified();
                            Analyse.CalculateResults(false);
                            SetText();
                            Step(WeighingSampleWeight);
                        }
                    }
                }
            }
        }

        private static void WeighingSampleWeight(int counter)
        {
            // Counter 1 sets the buttons and tares. Counter 2 sounds the alarm once after the tare
            // returns. From counter 3 on, the net weight is shown against the procedure limits
            // until it is accepted.
            if (counter == 1)
                if (Config.Instance.WeighingBalanceButton)
                    FormFlow.WantActionTwo(Msg.Flow.Button.Cancel, "Buttons.cancel.ico",
                        Msg.Flow.Button.Balance, "Buttons.ok.ico");
                else
                    FormFlow.WantActionOne(Msg.Flow.Button.Cancel, "Buttons.cancel.ico");

            if (FormFlow.ButtonPressed == 1)
            {
                SetText();
                Step(WeighingWaitUser);
            }
            else if (counter == 1)
            {
                Step(BalanceTare, false);
            }
            else if (counter == 2)
            {
                ElrivioCom.Alarm();
            }
            else if (Analyse.Result.Procedure == null)
            {
                SetError();
            }
            else
            {
                ResetError();
                Crucible crucible = Crucible.InPosition(Analyse.Result.Crucibles, ElrivioCom.MotorPosition);
                string prompt = "";
                if (crucible != null) prompt = String.Format("{0} {1}\n", Msg.Flow.Text.SampleId, crucible.Id);
                if (!Config.Instance.WeighingBalanceButton)
                {
                    // Procedure limits are in thousandths of the balance reading: MinimumWeight
                    // 500 means the net weight must exceed 0.5, and MaximumWeight 0 means no upper
                    // limit.
                    prompt += Msg.Flow.Text.MinimumSampleWeight + " " + Analyse.Result.Procedure.MinimumWeight.ToString() + " ";
                    if (Analyse.Result.Procedure.MaximumWeight > 0) prompt += Msg.Flow.Text.MaximumSampleWeight + " " + Analyse.Result.Procedure.MaximumWeight.ToString() + " ";
                }
                prompt += Msg.Flow.Text.SampleWeight + " " +
                                  (int) ((Balance.Weight - _balanceTare)*1000);
                SetText(prompt);
                // Acceptance needs Balance.IsOk plus either a weight inside the limits or, in
                // balance-button mode, a press of Balance (button 2). Stability is required in every case except
                // closed-furnace weighing without WeighingFurnaceClosedTare.
                if (Balance.IsOk
                    &&
                    ((!Config.Instance.WeighingBalanceButton
                    &&
                    Balance.Weight - _balanceTare > Analyse.Result.Procedure.MinimumWeight * 0.001
                    &&
                    (Analyse.Result.Procedure.MaximumWeight == 0
                    ||
                    Balance.Weight - _balanceTare < Analyse.Result.Procedure.MaximumWeight * 0.001)
                    )
                    ||
                    (Config.Instance.WeighingBalanceButton && FormFlow.ButtonPressed == 2))
                    && (
                    (!Config.Instance.WeighingFurnaceClosed && Balance.IsStable)
                    ||
                    (Config.Instance.WeighingFurnaceClosed && Config.Instance.WeighingFurnaceClosedTare && Balance.IsStable)
                    ||
                    (Config.Instance.WeighingFurnaceClosed && !Config.Instance.WeighingFurnaceClosedTare)
                    )
                    )
                {
                    // In closed-furnace weighing the procedure's minimum weight is stored as the
                    // sample weight. WeighingLidsFindNext and WeighingLidsWeight find such
                    // crucibles by exact equality with the same expression and overwrite the value
                    // with the weight read in the closed furnace.
                    if (Config.Instance.WeighingFurnaceClosed)
                        crucible.Weights = new Double[] { Analyse.Result.Procedure.MinimumWeight * 0.001 };
                    else
                        crucible.Weights = new Double[] { Balance.Weight - _balanceTare };
                    Analyse.OnCrucibleModified();
                    Analyse.CalculateResults(false);
                    Step(WeighingCrucibleFindEmpty);
                    SetText();
                }
            }
        }

        /// <summary>
        /// Before analysing, every crucible must have weights, and in closed-furnace weighing no
        /// non-reference crucible may still have a sample weight of 0; there must also be more than
        /// one crucible. A failure shows the error, and counter 2 offers Continue back to the menu.
        /// On success it decides _weighingLids and locks the application choice.
        /// </summary>
        static void WeighingEmptyCheck(int counter)
        {
            if (counter == 1)
            {
                foreach (Crucible crucible in Analyse.Result.Crucibles)
                    if (crucible.IsEmpty || (Config.Instance.WeighingFurnaceClosed && !crucible.IsRef && crucible.Weights[0] == 0))
                    {
                        SetError();
                        return;
                    }
                if (Analyse.Result.Crucibles.Length > 1)
                {
                    _weighingLids = false;
                    FormResults.CanSelectApplication = false;
                    if (!Config.Instance.DeviceNoLids)
                        foreach (Procedure.Stage stage in Analyse.Result.Procedure.Stages)
                            if (stage.Lids)
                            {
                                _weighingLids = true;
                                break;
                            }
                    Step(WeighingCheckOxygen);
                }
                else
                    SetError();
            }
            else
            {
                if (counter == 2) FormFlow.WantActionOne(Msg.Flow.Button.Continue);
                if (FormFlow.ButtonPressed > 0) Step(WeighingWaitUser);
            }
        }

        /// <summary>
        /// Runs only if some stage uses oxygen. It opens the oxygen output and, from counter 3,
        /// waits for InGas to read true before closing the output and checking nitrogen. After 4
        /// ticks (2 s) the error shows, and Cancel closes the output and returns to the menu.
        /// </summary>
        static void WeighingCheckOxygen(int counter)
        {
            if (counter == 1)
            {
                bool requireGas = false;
                foreach (Procedure.Stage stage in Analyse.Result.Procedure.Stages)
                    if (stage.Oxygen)
                    {
                        requireGas = true;
                        break;
                    }
                if (!requireGas)
                {
                    Step(WeighingCheckNitrogen);
                    return;
                }
                FormFlow.WantActionOne(Msg.Flow.Button.Cancel, "Buttons.cancel.ico");
            }

            if (!ElrivioCom.OutOxygen) ElrivioCom.OutOxygen = true;

            if (counter == 4) SetError();

            if (FormFlow.ButtonPressed > 0)
            {
                if (ElrivioCom.OutOxygen) ElrivioCom.OutOxygen = false;
                Step(WeighingWaitUser);
            }

            if (counter > 2 && ElrivioCom.InGas)
            {
                if (ElrivioCom.OutOxygen) ElrivioCom.OutOxygen = false;
                Step(WeighingCheckNitrogen);
            }
        }

        /// <summary>
        /// Same check for nitrogen, followed by the power prompt.
        /// </summary>
        static void WeighingCheckNitrogen(int counter)
        {
            if (counter == 1)
            {
                bool requireGas = false;
                foreach (Procedure.Stage stage in Analyse.Result.Procedure.Stages)
                    if (stage.Nitrogen)
                    {
                        requireGas = true;
                        break;
                    }
                if (!requireGas)
                {
                    Step(WeighingPowerPrompt);
                    return;
                }
                FormFlow.WantActionOne(Msg.Flow.Button.Cancel, "Buttons.cancel.ico");
            }

            if (!ElrivioCom.OutNitrogen) ElrivioCom.OutNitrogen = true;

            if (counter == 4) SetError();

            if (FormFlow.ButtonPressed > 0)
            {
                if (ElrivioCom.OutNitrogen) ElrivioCom.OutNitrogen = false;
                Step(WeighingWaitUser);
            }

            if (counter > 2 && ElrivioCom.InGas)
            {
                if (ElrivioCom.OutNitrogen) ElrivioCom.OutNitrogen = false;
                Step(WeighingPowerPrompt);
            }
        }

        /// <summary>
        /// Continue (button 1) goes on to the lid prompt; Cancel (button 2) goes back to the menu.
        /// </summary>
        static void WeighingPowerPrompt(int counter)
        {
            if (counter == 1) FormFlow.WantActionTwo(Msg.Flow.Button.Continue, "Buttons.green.ico", Msg.Flow.Button.Cancel, "Buttons.cancel.ico");
            if (FormFlow.ButtonPressed > 0)
            {
                if (FormFlow.ButtonPressed == 2)
                {
                    Step(WeighingWaitUser);
                }
                else
                    Step(WeighingLidsPrompt);
            }
        }

        /// <summary>
        /// Asks the operator only when lids are to be weighed, and while waiting raises the lids if
        /// the device has them. Without lid weighing the step passes straight through. It then
        /// closes the furnace through FurnaceClose, which returns here, and with the furnace closed
        /// WeighingLidsFindNext follows.
        /// </summary>
        static void WeighingLidsPrompt(int counter)
        {
            if (counter == 1 && _weighingLids)
                FormFlow.WantActionTwo(Msg.Flow.Button.Continue, "Buttons.green.ico", Msg.Flow.Button.Cancel, "Buttons.cancel.ico");

            if (!_weighingLids || FormFlow.ButtonPressed > 0)
            {
                if (FormFlow.ButtonPressed == 2)
                {
                    Step(WeighingWaitUser);
                }
                else if (!ElrivioCom.InFurnaceClosed)
                {
                    Step(FurnaceClose, false);
                }
                else
                    Step(WeighingLidsFindNext);
            }
            else
            {
                if (!Config.Instance.DeviceNoLids && !ElrivioCom.InLids)
                    Step(LidsUp, false);
            }
        }

        /// <summary>
        /// Counter 1 rotates to the next crucible that needs a lid weight or, in closed-furnace
        /// weighing, still holds the minimum weight as its sample weight. When none is left, the
        /// crucibles are serialized, Analyse starts at the heater's average temperature and Work
        /// sets up the first stage. After a rotation, counter 2 tares, 3 raises the lids, 4 lowers
        /// the carousel and 5 moves on to weighing.
        /// </summary>
        static void WeighingLidsFindNext(int counter)
        {
            if (counter == 1)
            {
                FormFlow.WantActionOne(Msg.Flow.Button.Cancel, "Buttons.cancel.ico");
                for (int i = 0; i < 20; i++)
                {
                    Int32 motorPositionNext = ElrivioCom.MotorPosition + i;
                    if (motorPositionNext > 20) motorPositionNext -= 20;
                    Crucible crucible = Crucible.InPosition(Analyse.Result.Crucibles, motorPositionNext);
                    if (crucible != null &&
                        (
                        (_weighingLids && crucible.WeightLid == 0)
                        ||
                        (Config.Instance.WeighingFurnaceClosed
                        && crucible.Weights[0] == Analyse.Result.Procedure.MinimumWeight * 0.001 && !crucible.IsRef)))
                    {
                        _motorRotatePosition = motorPositionNext;
                        Step(MotorRotate, false);
                        return;
                    }
                }
                Analyse.CruciblesSerialize();
                Analyse.Start(Heater.AverageTemperature);
                Step(Work);
            }
            else if (FormFlow.ButtonPressed > 0)
            {
                Step(WeighingWaitUser);
            }
            else if (counter == 2)
            {
                Step(BalanceTare, false);
            }
            else if (counter == 3)
            {
                Step(LidsUp, false);
            }
            else if (counter == 4)
            {
                Step(CarouselDown, false);
            }
            else Step(WeighingLidsWeight);
        }

        /// <summary>
        /// Weighs in the closed furnace. For a sample still at the minimum weight, the reading
        /// minus the crucible's empty weight becomes the sample weight, e.g. net 21.3 with crucible
        /// 20.0 gives 1.3. Otherwise it lowers the lids and stores the lid weight once the balance
        /// is stable above 5. The error at 60 ticks (30 s) does not stop the waiting.
        /// </summary>
        static void WeighingLidsWeight(int counter)
        {
            Crucible crucible = Crucible.InPosition(Analyse.Result.Crucibles, ElrivioCom.MotorPosition);
            if (counter == 1) FormFlow.WantActionOne(Msg.Flow.Button.Cancel, "Buttons.cancel.ico");
            if (FormFlow.ButtonPressed > 0)
            {
                Step(WeighingWaitUser);
                SetText();
            }
            else if (counter == 1 && !(Config.Instance.WeighingFurnaceClosed && !crucible.IsRef))
            {
                // Skipped for non-reference crucibles in closed-furnace weighing, so the reading
                // still includes both crucible and sample.
                Step(BalanceTare, false);
            }
            else
            {
                if (counter == 60) SetError();
                if (Config.Instance.WeighingFurnaceClosed && crucible.Weights[0] == Analyse.Result.Procedure.MinimumWeight * 0.001)
                {
                    if (Balance.IsStable && Balance.Weight - _balanceTare > 10)
                    {
                        crucible.Weights[0] = Balance.Weight - _balanceTare - crucible.WeightCrucible;
                        Analyse.OnCrucibleModified();
                        Analyse.CalculateResults(false);
                        // When lids are also weighed, a fresh tare follows. On return the sample
                        // weight no longer equals the minimum, so the next ticks take the lid
                        // branch.
                        if (_weighingLids)
                        {
                            Step(BalanceTare, false);
                        }
                        else
                        {
                            SetText();
                            Step(WeighingLidsFindNext);
                        }
                    }
                }
                else
                {
                    SetText(Msg.Flow.Text.SampleWeight + " " + (int)(crucible.Weights[0] * 1000) + " " +
                            Msg.Flow.Text.LidWeight + (int)((Balance.Weight - _balanceTare) * 1000));
                    if (ElrivioCom.InLids)
                    {
                        Step(LidsDown, false);
                    }
                    else if (Balance.IsStable && Balance.Weight - _balanceTare > 5)
                    {
                        crucible.WeightLid = Balance.Weight - _balanceTare;
                        Analyse.OnCrucibleModified();
                        Analyse.CalculateResults(false);
                        SetText();
                        Step(WeighingLidsFindNext);
                    }
                }
            }
        }

        /// <summary>
        /// Every tick holds the heater at 0, gases and purge off and the blower on. Below
        /// CooldownTemperature it opens the furnace and moves to CooldownWait. Otherwise it rotates
        /// the carousel one position every 40 ticks (20 s), optionally lowers or raises the
        /// carousel, and steps the furnace through the temperature thresholds.
        /// </summary>
        static void Cooldown(int counter)
        {
            ElrivioCom.Warning = false;
            if (Heater.SetPoint != 0) Heater.SetPoint = 0;
            if (ElrivioCom.OutOxygen) ElrivioCom.OutOxygen = false;
            if (ElrivioCom.OutNitrogen) ElrivioCom.OutNitrogen = false;
            if (ElrivioCom.OutPurge) ElrivioCom.OutPurge = false;
            if (!ElrivioCom.OutBlower) ElrivioCom.OutBlower = true;

            if (counter == 1)
            {
                Heater.SetPoint = 0;
                _cooldownSkipStabilize = false;
                _cooldownSkipFurnaceClose = false;
            }

            // Being cold already on the first tick means no stabilising wait and no closing of the
            // furnace afterwards.
            if (Heater.Temperature < Config.Instance.CooldownTemperature)
            {
                if (counter == 1)
                {
                    _cooldownSkipStabilize = true;
                    _cooldownSkipFurnaceClose = true;
                }
                // Any controller version other than the literal compared here also skips the
                // stabilising wait.
                if (ElrivioCom.Version != "2.1") _cooldownSkipStabilize = true;
                if (!ElrivioCom.InFurnaceOpened)
                {
                    Step(FurnaceOpen, false);
                }
                else
                    Step(CooldownWait);
            }
            else if (counter % 40 == 0)
            {
                _motorRotatePosition = ElrivioCom.MotorPosition == 20 ? 1 : ElrivioCom.MotorPosition + 1;
                Step(MotorRotate, false);
            }
            else if (Config.Instance.CooldownCarouselUpDown && counter % 40 == 1)
            {
                // A rotation at counter 40 returns to 40, so the next tick, 41, meets counter % 40
                // == 1 and toggles the carousel right after each rotation.
                if (ElrivioCom.InCrucibles)
                    Step(CarouselDown, false);
                else
                    Step(CarouselUp, false);
            }
            else if (Heater.Temperature < Config.Instance.HiddenCooldownTemperatureFurnaceCusioning)
            {
                // Below the cushioning threshold the cover is driven. Below the lower open-full
                // threshold, the furnace is opened, the lids are raised unless CooldownLidsClosed
                // is set, and OutFan comes on under the blower threshold. Between the two
                // thresholds, the lids are lowered and the cushioning is pulsed while the furnace
                // is closed.
                if (!ElrivioCom.OutCover) ElrivioCom.OutCover = true;
                if (Heater.Temperature < Config.Instance.HiddenCooldownTemperatureFurnaceOpenFull)
                {
                    if (!ElrivioCom.InFurnaceOpened)
                    {
                        Step(FurnaceOpen, false);
                    }
                    else if (!Config.Instance.DeviceNoLids && !Config.Instance.CooldownLidsClosed && !ElrivioCom.InLids)
                    {
                        Step(LidsUp, false);
                    }
                    else
                    {
                        if (Heater.Temperature < Config.Instance.HiddenCooldownTemperatureBlowerOn)
                            if (!ElrivioCom.OutFan) ElrivioCom.OutFan = true;
                    }
                }
                else
                {
                    if (!Config.Instance.DeviceNoLids && ElrivioCom.InLids)
                    {
                        Step(LidsDown, false);
                    }
                    else
                    {
                        if (ElrivioCom.InFurnaceClosed)
                            ElrivioCom.CushioningPulse();
                    }
                }
            }
        }

        /// <summary>
        /// Waits CooldownTime seconds, i.e. CooldownTime*2 ticks (300 s is 600 ticks), unless
        /// stabilising is skipped or Skip is pressed, and rotates one position every 40 ticks in
        /// the meantime. It then switches fan, cooling and blower off, lowers the lids, closes the
        /// furnace if configured and not skipped, turns purge on, parks the carousel at 20 and
        /// returns to Weighing.
        /// </summary>
        static void CooldownWait(int counter)
        {
            if (counter == 1) FormFlow.WantActionOne(Msg.Flow.Button.Skip);
            if (!(
                !_cooldownSkipStabilize &&
                counter <= Config.Instance.CooldownTime * 2)
                || FormFlow.ButtonPressed > 0)
            {
                // Skipping by hand cancels any latched shutdown.
                if (FormFlow.ButtonPressed > 0) _shutdown = false;

                if (ElrivioCom.OutFan) ElrivioCom.OutFan = false;
                if (ElrivioCom.OutCooling) ElrivioCom.OutCooling = false;
                if (ElrivioCom.OutBlower) ElrivioCom.OutBlower = false;

                if (!Config.Instance.DeviceNoLids && ElrivioCom.InLids)
                {
                    Step(LidsDown, false);
                }
                else if (Config.Instance.FurnaceCloseAfterAnalyse
                    && !_cooldownSkipFurnaceClose
                    && !ElrivioCom.InFurnaceClosed)
                {
                    Step(FurnaceClose, false);
                }
                else
                {
                    ElrivioCom.OutPurge = true;
                    if (ElrivioCom.MotorPosition != 20)
                    {
                        _motorRotatePosition = 20;
                        Step(MotorRotate, false);
                    }
                    else
                        Step(Weighing);
                }
            }
            else
            {
                if (counter % 40 == 0)
                {
                    _motorRotatePosition = ElrivioCom.MotorPosition == 20 ? 1 : ElrivioCom.MotorPosition + 1;
                    Step(MotorRotate, false);
                }
            }
        }

        static void Init(int counter)
        {
            // Allows 10 ticks (5 s) before the first device check.
            if (counter == 10)
                Step(InitController);
        }

        static void InitController(int counter)
        {
            // InitController, InitBalance and InitAir each wait for one condition and show their
            // error after 2 ticks (1 s) while still waiting: the controller online, then a nonzero
            // balance status, then InAir.
            if (counter == 2) SetError();
            if (!ElrivioCom.Offline) Step(InitBalance);
        }

        static void InitBalance(int counter)
        {
            if (counter == 2) SetError();
            if (Balance.GetStatus != 0) Step(InitAir);
        }

        static void InitAir(int counter)
        {
            if (counter == 2) SetError();
            if (ElrivioCom.InAir) Step(InitOutputs);
        }

        static void InitOutputs(int counter)
        {
            // Every tick holds the beep off, purge on and both gases off. Counters 1 and 2 raise
            // the carousel and lower the lids, and counter 3 turns the fan off. From counter 4 it
            // waits for InGas to read false before the gas tests, showing the error at counter 10.
            if (counter == 10) SetError();
            if (ElrivioCom.OutBeep) ElrivioCom.OutBeep = false;

            if (!ElrivioCom.OutPurge) ElrivioCom.OutPurge = true;
            if (ElrivioCom.OutOxygen) ElrivioCom.OutOxygen = false;
            if (ElrivioCom.OutNitrogen) ElrivioCom.OutNitrogen = false;

            if (counter == 1)
            {
                Step(CarouselUp, false);
            }
            else if (counter == 2)
            {
                Step(LidsDown, false);
            }
            else if (counter == 3)
            {
                if (ElrivioCom.OutFan) ElrivioCom.OutFan = false;
            }
            else
            {
                if (ElrivioCom.InGas) return;
                Step(InitOxygen);
                SetText();
            }
        }

        static void InitOxygen(int counter)
        {
            // Opens the oxygen output until InGas reads true after counter 2, or until the Skip
            // shown with the error at counter 4 is pressed. It then closes the output and tests
            // nitrogen the same way.
            if (!ElrivioCom.OutOxygen) ElrivioCom.OutOxygen = true;
            if (counter == 4)
            {
                SetError();
                FormFlow.WantActionOne60(Msg.Flow.Button.Skip);
            }
            if (counter > 2 && (ElrivioCom.InGas || FormFlow.ButtonPressed == 1))
            {
                if (ElrivioCom.OutOxygen) ElrivioCom.OutOxygen = false;
                Step(InitNitrogen);
            }
        }

        static void InitNitrogen(int counter)
        {
            if (!ElrivioCom.OutNitrogen) ElrivioCom.OutNitrogen = true;
            if (counter == 4)
            {
                SetError();
                FormFlow.WantActionOne60(Msg.Flow.Button.Skip);
            }

            if (counter > 2 && (ElrivioCom.InGas || FormFlow.ButtonPressed == 1))
            {
                if (ElrivioCom.OutNitrogen) ElrivioCom.OutNitrogen = false;
                Step(InitBalanceTare);
            }
        }


        static void InitBalanceTare(int counter)
        {
            // Tares the balance as soon as it is stable; the error shows at 20 ticks (10 s).
            if (counter == 20) SetError();

            if (Balance.IsStable)
            {
                Balance.Tare();
                Step(InitMotor);
            }
        }

        private static void InitMotor(int counter)
        {
            // Counter 1 switches motor power off and requests calibration, counter 2 rotates to
            // position 20, and counter 3, reached after the rotation returns, moves on.
            if (counter == 1)
            {
                ElrivioCom.MotorPower = false;
                ElrivioCom.CalibrationGet();
            }
            if (counter == 2)
            {
                _motorRotatePosition = 20;
                Step(MotorRotate, false);
            }
            else if (counter == 3)
                Step(InitPID);
        }

        static void InitPID(int counter)
        {
            // The error shows from the first tick, and the flow stays here until a PID
            // configuration is present. It then enters Cooldown, which leads on to Weighing.
            if (counter == 1) SetError();

            if (Config.Instance.PID != null && Config.Instance.PID.Length > 0)
                Step(Cooldown);
        }

        /// <summary>
        /// Rotates motor from one position to another, (500ms cycle method)
        /// </summary>
        /// <param name="counter">Counter (500ms cycle)</param>
        static void MotorRotate(int counter)
        {
            // The caller's text is kept on the first tick, shown below the progress line and
            // restored on return.
            if (counter == 1)
                _motorRotateOldText = _flowStepText;
            SetText(Msg.Flow.Text.MotorRotateCurrent + " " + ElrivioCom.MotorPosition + " " +
                    Msg.Flow.Text.MotorRotateNeeded + " " + _motorRotatePosition 
                    + "\n" + _motorRotateOldText);
            // 240 ticks is 2 minutes; the error shows but the rotation continues.
            if (counter == 240) SetError();
            // The carousel must first reach the state where InCrucibles reads true, with
            // OutCrucibles off as in CarouselUp, before the motor is moved.
            if (ElrivioCom.OutCrucibles) ElrivioCom.OutCrucibles = false;
            if (!ElrivioCom.InCrucibles) return;
            // The position is commanded whenever the motor is idle and away from the target, so a
            // move that stops short is issued again.
            if (!ElrivioCom.MotorBusy)
            {
                if (ElrivioCom.MotorPosition == _motorRotatePosition)
                {
                    Step();
                    SetText(_motorRotateOldText);
                }
                else
                {
                    ElrivioCom.MotorPosition = _motorRotatePosition;
                }
            }
        }

        /// <summary>
        /// Opens furnace, (500ms cycle method)
        /// </summary>
        /// <param name="counter">Counter (500ms cycle)</param>
        static void FurnaceOpen(int counter)
        {
            // After 120 ticks (60 s) the error is set on every tick. Until InFurnaceOpened, the
            // sequence clears the lids, lowers the carousel, then drives cover and cushioning and
            // raises the alarm on each tick. Once the furnace is open, the carousel is raised
            // again before control returns.
            if (counter > 120) SetError();
            if (ElrivioCom.InFurnaceOpened)
            {
                if (ElrivioCom.OutCrucibles) ElrivioCom.OutCrucibles = false;
                if (!ElrivioCom.InCrucibles) return;
                Step();
            }
            else
            {
                if (ElrivioCom.OutLids) ElrivioCom.OutLids = false;
                if (!Config.Instance.DeviceNoLids && ElrivioCom.InLids) return;
                if (!ElrivioCom.OutCrucibles) ElrivioCom.OutCrucibles = true;
                if (ElrivioCom.InCrucibles) return;
                if (!ElrivioCom.OutCover) ElrivioCom.OutCover = true;
                if (!ElrivioCom.OutCushioning) ElrivioCom.OutCushioning = true;
                ElrivioCom.Alarm();
            }
        }

        /// <summary>
        /// Closes furnace, (500ms cycle method)
        /// </summary>
        /// <param name="counter">Counter (500ms cycle)</param>
        static void FurnaceClose(int counter)
        {
            // Mirror of FurnaceOpen: the lids go down and the carousel is lowered before cover and
            // cushioning are released, together with OutLids on no-lids devices. Once the furnace
            // is closed, the lids and the carousel are raised before control returns.
            if (counter > 120) SetError();
            if (ElrivioCom.InFurnaceClosed)
            {
                if (!Config.Instance.DeviceNoLids && !ElrivioCom.OutLids) ElrivioCom.OutLids = true;
                if (!Config.Instance.DeviceNoLids && !ElrivioCom.InLids) return;
                if (ElrivioCom.OutCrucibles) ElrivioCom.OutCrucibles = false;
                if (!ElrivioCom.InCrucibles) return;
                Step();
            }
            else
            {
                if (!Config.Instance.DeviceNoLids && ElrivioCom.OutLids) ElrivioCom.OutLids = false;
                if (!Config.Instance.DeviceNoLids && ElrivioCom.InLids) return;
                if (!ElrivioCom.OutCrucibles) ElrivioCom.OutCrucibles = true;
                if (ElrivioCom.InCrucibles) return;
                if (ElrivioCom.OutCover) ElrivioCom.OutCover = false;
                if (ElrivioCom.OutCushioning) ElrivioCom.OutCushioning = false;
                if (Config.Instance.DeviceNoLids && ElrivioCom.OutLids) ElrivioCom.OutLids = false;
                ElrivioCom.Alarm();
            }
        }

        /// <summary>
        /// A stable balance is tared in hardware and the software tare is zeroed. In closed-furnace
        /// weighing with the furnace open and no WeighingFurnaceClosedTare, any OK reading becomes
        /// the software tare instead, without waiting for stability. The error shows after 40 ticks
        /// (20 s).
        /// </summary>
        private static void BalanceTare(int counter)
        {
            if (counter > 40) SetError();
            if (Balance.IsStable)
            {
                _balanceTare = 0;
                Balance.Tare();
                Step();
            }
            else if (Balance.IsOk && Config.Instance.WeighingFurnaceClosed && ElrivioCom.InFurnaceOpened && !Config.Instance.WeighingFurnaceClosedTare )
            {
                _balanceTare = Balance.Weight;
                Step();
            }
        }

        /// <summary>
        /// Drives OutCrucibles on until InCrucibles reads false; CarouselUp does the reverse. The
        /// error shows at 10 ticks (5 s).
        /// </summary>
        private static void CarouselDown(int counter)
        {
            if (counter == 10) SetError();
            if (!ElrivioCom.OutCrucibles) ElrivioCom.OutCrucibles = true;
            if (ElrivioCom.InCrucibles) return;
            Step();
        }

        private static void CarouselUp(int counter)
        {
            if (counter == 10) SetError();
            if (ElrivioCom.OutCrucibles) ElrivioCom.OutCrucibles = false;
            if (!ElrivioCom.InCrucibles) return;
            Step();
        }

        /// <summary>
        /// Returns at once on devices configured without lids. Otherwise it turns OutLids off and
        /// waits for InLids to read false; LidsUp does the reverse.
        /// </summary>
        private static void LidsDown(int counter)
        {
            if (Config.Instance.DeviceNoLids)
            {
                Step();
            }
            else
            {
                if (counter == 10) SetError();
                if (ElrivioCom.OutLids) ElrivioCom.OutLids = false;
                if (ElrivioCom.InLids) return;
                Step();
            }
        }

        private static void LidsUp(int counter)
        {
            if (Config.Instance.DeviceNoLids)
            {
                Step();
            }
            else
            {
                if (counter == 10) SetError();
                if (!ElrivioCom.OutLids) ElrivioCom.OutLids = true;
                if (!ElrivioCom.InLids) return;
                Step();
            }
        }
    }
}
