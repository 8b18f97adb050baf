/*
 * Holds one in-memory test result and runs a weighing test on it. Crucibles can be added at
 * positions 0–19, and position 20 is reserved for the reference crucible. Start begins the test,
 * and Ready is called repeatedly, once per weighed crucible, to record points and move through the
 * procedure's stages. A procedure change or a completed stage starts CalculateResults, which
 * computes results on a background thread against BrowseResult and raises CalculationFinished on
 * the UI thread through the control given to SetInvoke. Init must run first because it creates the
 * result and the heater timer.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Elrivio
{
    /// <summary>
    /// All state is static, so the process holds exactly one live test and at most one browsed
    /// result.
    /// </summary>
    public class Analyse
    {
        /// <summary>
        /// The live result; Start, Ready and the crucible edits write to it. Init creates it.
        /// </summary>
        static Result _result = null;
        /// <summary>
        /// A result chosen for viewing; while it is null, BrowseResult falls back to the live
        /// result.
        /// </summary>
        static Result _browseResult = null;
        /// <summary>
        /// Index of the current stage in _result.Procedure.Stages; it reaches Stages.Length when
        /// the test is finished.
        /// </summary>
        static int _stage = 0;
        /// <summary>
        /// Analysis time in seconds at which each completed stage ended, one entry appended per
        /// stage; SaveResult copies it into the result.
        /// </summary>
        static int[] _stages = new int[0];
        /// <summary>
        /// Control whose BeginInvoke moves CalculationFinished onto its UI thread.
        /// </summary>
        static Control _invoke = null;
        static string _cruciblesFile = Path.Combine(App.PathSettings, "crucibles.xml");
        /// <summary>
        /// Non-null only while a calculation worker runs; IsCalculating reads it, and the worker
        /// clears it when done.
        /// </summary>
        static Thread _thread;

        /// <summary>
        /// Evènement déclenché lors du début d'un calcul de résultats du test.
        /// </summary>
        public static event Action CalculationStarted = delegate() { };

        /// <summary>
        /// Evènement déclenché lors de la fin d'un calcul de résultats du test.
        /// </summary>
        public static event Action CalculationFinished = delegate() { };

        /// <summary>
        /// Evènement déclenché lors de la modification de creusets.
        /// </summary>
        public static event Action CruciblesModified = delegate { };

        /// <summary>
        /// renvoie true si une analyse est en cours
        /// </summary>
        public static bool IsCalculating { get { return _thread != null; } }

        /// <summary>
        /// Getter du result en cours
        /// </summary>
        public static Result Result { get { return _result; } }

        /// <summary>
        /// Getter/setter du résultat en cours de visualisation
        /// </summary>
        public static Result BrowseResult
        {
            // Setting null returns browsing to the live result.
            get { return _browseResult == null ? _result : _browseResult; }
            set
            {
                // Ignored during a calculation because the worker reads BrowseResult throughout
                // its run.
                if (IsCalculating) return;
                _browseResult = value;
                OnCrucibleModified();
                // Clears then recalculates, so results left over from the previously browsed
                // result are not shown.
                CalculateResults(true);
                LIMS.ProcedureChanged();
            }
        }

        /// <summary>
        /// Renvoie le numéro du stage en cours
        /// </summary>
        public static int GetStageNumber { get { return _stage; } }

        /// <summary>
        /// Renvoie le stage en cours
        /// </summary>
        public static Procedure.Stage GetStage { get { return _result.Procedure.Stages[_stage]; } }

        /// <summary>
        /// Renvoie true si l'analyse est terminée
        /// </summary>
        public static bool IsFinished { get { return _stage >= _result.Procedure.Stages.Length; } }

        /// <summary>
        /// Fonction qui renvoie le tableau des temps des étapes écoulés
        /// </summary>
        public static int[] GetStages { get { return _stages; } }

        /// <summary>
        /// Renvoie true si le fichier creuset existe
        /// </summary>
        public static bool IsCruciblesExists { get { return File.Exists(_cruciblesFile); } }

        /// <summary>
        /// Fixe l'objet a invoker.
        /// </summary>
        public static void SetInvoke(Control control)
        {
            _invoke = control;
        }

        /// <summary>
        /// Initialise le résultat courant.
        /// </summary>
        public static void Init()
        {
            // A new result starts with only the reference crucible at position 20.
            _result = new Result();
            _result.Crucibles = new Crucible[] { new Crucible(20, Msg.Crucible.Reference) };
            AssignProcedure(Config.Instance.ProcedureLast);
            // Created with no due time, so it does not fire until Start sets a one-minute period;
            // SaveResult stops it again.
            _timerHeaterGraph = new System.Threading.Timer(TimerHeaterGraph);
        }

        /// <summary>
        /// Analysis clock origin, set by Start; GetTimeAnalyse and Ready measure from it.
        /// </summary>
        static DateTime _analyseStart;
        static DateTime _stageStart;
        /// <summary>
        /// True once the heater became stable in the current stage; stage durations count from
        /// _stageSetTime, not from _stageStart.
        /// </summary>
        static bool _stageSetPoint;
        static DateTime _stageSetTime;
        static System.Threading.Timer _timerHeaterGraph;
        /// <summary>
        /// Appends one heater temperature sample to the live result per timer tick.
        /// </summary>
        static void TimerHeaterGraph(object state) { App.ArrayAdd(ref _result.Heater, Heater.Temperature); }

        /// <summary>
        /// Renseigne la procédure à utiliser
        /// </summary>
        public static void AssignProcedure(string name)
        {
            // Refused during a calculation; the procedure is loaded into BrowseResult, which is
            // the live result unless another is being browsed.
            if (IsCalculating) return;
            BrowseResult.Procedure = Procedure.Deserialize(name);
            // A name that fails to deserialize leaves a null procedure and an empty name, and
            // CalculateResults then does nothing.
            BrowseResult.ProcedureName = BrowseResult.Procedure == null ? "" : BrowseResult.Procedure.Name;
            // The remembered name comes from the live result, so assigning a procedure to a
            // browsed result leaves it unchanged.
            Config.Instance.ProcedureLast = _result.Procedure == null ? "" : _result.Procedure.Name;
            CalculateResults(true);
            LIMS.ProcedureChanged();
        }

        /// <summary>
        /// Nouveau test.
        /// </summary>
        public static void NewAnalyse()
        {
            // Resets stage counters, heater log and crucibles to just the reference, but keeps the
            // procedure; unlike other edits it does not check IsCalculating.
            _stage = 0;
            _stages = new int[] { };
            _result.Heater = null;
            _result.Stages = new int[] { };
            _result.Crucibles = new Crucible[] { new Crucible(20, Msg.Crucible.Reference) };
            OnCrucibleModified();
        }

        public static void OnCrucibleModified()
        {
            if (CruciblesModified != null) CruciblesModified();
        }

        /// <summary>
        /// Ajoute un creuset d'analyse à la position donnée. 
        /// </summary>
        public static void AddEmptyCrucible(int position)
        {
            try
            {
                // Errors below are thrown only to be logged by the catch, so callers never see
                // them. Position 20 is not accepted here because it belongs to the reference.
                if (IsCalculating) return;
                if (position < 0 || position > 19) throw new Exception("Position is wrong: " + position);
                foreach (Crucible crucible in Result.Crucibles)
                    if (crucible.Position == position)
                        throw new Exception("Position is used: " + position);
                string id = "";
                // With ID generation on, a blank WeighingIDFormat uses FormEditId.GetId alone.
                // Otherwise the format receives {0} the current time, {1} the position and {2}
                // that ID; for example "{1}-{2}" with position 3 and ID "A" gives "3-A".
                if (Config.Instance.FormCruciblesGenerateID)
                {
                    if (Config.Instance.WeighingIDFormat.Trim().Length == 0)
                        id = FormEditId.GetId;
                    else
                        id = string.Format(Config.Instance.WeighingIDFormat, DateTime.Now, position, FormEditId.GetId);
                }
                App.ArrayAdd(ref _result.Crucibles, new Crucible(position, id));
                // Kept sorted by position, so the reference at 20 always ends up last.
                _result.Crucibles = _result.Crucibles.OrderBy(item => item.Position).ToArray();
                OnCrucibleModified();
            }
            catch (Exception ex) { Error.Log("Analyse.AddEmptyCrucible", ex); }
        }

        /// <summary>
        /// Supprime un creuset d'analyse à la position donnée. 
        /// </summary>
        public static void DeleteCrucible(int position)
        {
            try
            {
                if (IsCalculating) return;
                // The reference slot is never removed; it is replaced by a fresh reference
                // crucible, discarding its recorded data.
                if (position == 20)
                {
                    for(int i=0;i<_result.Crucibles.Length;i++)
                            if (_result.Crucibles[i].Position == 20)
                                _result.Crucibles[i] = new Crucible(20, Msg.Crucible.Reference);
                    OnCrucibleModified();
                    return;
                }
                if (position < 0 || position > 19) throw new Exception("Position is wrong: " + position);
                foreach (Crucible crucible in _result.Crucibles)
                    if (crucible.Position == position)
                    {
                        // Builds an array one shorter holding every other crucible; this relies on
                        // positions being unique, which AddEmptyCrucible enforces.
                        Crucible[] crucibles = new Crucible[Result.Crucibles.Length - 1];
                        for (int i = 0, j = 0; i < Result.Crucibles.Length; i++)
                            if (Result.Crucibles[i].Position != position) crucibles[j++] = Result.Crucibles[i];
                        Result.Crucibles = crucibles;
                        OnCrucibleModified();
                        return;
                    }
                // Reached only when no crucible has that position; logged by the catch.
                throw new Exception("Can't find crucible in array: " + position);
            }
            catch (Exception ex)
            {
                Error.Log("Analyse.DeleteCrucible", ex);
            }
        }

        /// <summary>
        /// Calcule les résultats de chaque creuset d'analyse
        /// </summary>
        /// <param name="clear">True efface les anciens résultats</param>
        public static void CalculateResults(bool clear)
        {
            // Does nothing without a procedure or while a worker is already running, so
            // overlapping calls are dropped rather than queued.
            if (BrowseResult.Procedure == null) return;
            if (IsCalculating) return;
            // With clear, every crucible's Results becomes null until the worker fills it again.
            if (clear) foreach (Crucible crucible in BrowseResult.Crucibles) crucible.Results = null;
            if (CalculationStarted != null) CalculationStarted();
            // _thread is assigned before Start, so IsCalculating is already true when this method
            // returns.
            _thread = new Thread(new ThreadStart(CalculateResultsThread));
            _thread.Start();
        }

        static void CalculateResultsThread()
        {
            FormToolbar.BlockingStart();
            // The first crucible flagged IsRef is the reference; without one no results are
            // computed, but the finish event is still raised.
            Crucible reference = null;
            foreach (Crucible crucible in BrowseResult.Crucibles)
                if (crucible.IsRef)
                {
                    reference = crucible;
                    break;
                }
            if (reference != null)
            {
                foreach (Crucible crucible in BrowseResult.Crucibles)
                    if (!crucible.IsRef)
                    {
                        // calcul des résultats par rapport à la référence
                        double[] res = new double[BrowseResult.Procedure.Results.Length + 1];  // + 1 pour le temps
                        res[0] = 0;
                        // Every slot starts as NaN, so any value not yet computed reads as NaN.
                        for (int i = 0; i < res.Length; i++) res[i] = Double.NaN;
                        for (int j = 0; j < BrowseResult.Procedure.Results.Length; j++)
                        {
                            double r = BrowseResult.Procedure.CalculateResult(j + 1, crucible.Weights, reference.Weights, crucible.WeightCrucible, crucible.WeightLid, reference.WeightCrucible, reference.WeightLid, res);
                            // Calibration takes the zero-based index j, while CalculateResult
                            // takes the one-based result number j + 1.
                            res[j + 1] = BrowseResult.Procedure.ApplyCalibration(j, r);
                        }
                        // suppression du temps pour le stockage des résultats dans le creuset
                        double[] results = new double[BrowseResult.Procedure.Results.Length];
                        // Drops the time slot; with 3 results, res has 4 entries and results
                        // receives res[1] to res[3].
                        for (int k = 1; k < res.Length; k++) results[k - 1] = res[k];
                        crucible.Results = results;
                    }
            }
            FormToolbar.BlockingEnd();
            // Cleared before the event is raised, so handlers see IsCalculating false and can
            // start another calculation.
            _thread = null;
            // Posted to the UI thread without waiting; skipped when no control is set or its
            // handle does not exist yet.
            if (_invoke != null && _invoke.IsHandleCreated && CalculationFinished != null) _invoke.BeginInvoke(CalculationFinished);
        }

        /// <summary>
        /// Démarre un test
        /// </summary>
        public static void Start(double temperature)
        {
            // _stageSetPoint is false, so the first stage's timing waits for the heater to become
            // stable.
            _analyseStart = _stageStart = System.DateTime.Now;
            _stageSetPoint = false;
            _stage = 0;
            _stages = new int[] { };
            // Each crucible's point series restarts with one point at time 0 taken from
            // Weights[0], so every crucible must already hold a first weight. That point is marked
            // stable and not purged.
            foreach (Crucible crucible in _result.Crucibles)
            {
                crucible.PointWeight = new double[] { crucible.Weights[0] };
                crucible.PointTime = new int[1];
                crucible.PointTemperature = new double[] { temperature };
                crucible.PointPurge = new bool[1];
                crucible.PointStability = new bool[] { true };
            }
            // Samples the heater at once and then every 60000 ms.
            _timerHeaterGraph.Change(0, 60000);
            Heater.LogStart();
        }

        /// <summary>
        /// Renvoie le temps écoulé depuis le début du test en secondes
        /// </summary>
        public static int GetTimeAnalyse { get { return (int)(System.DateTime.Now - _analyseStart).TotalSeconds; } }

        /// <summary>
        /// Renvoie le temps écoulé depuis le début du stage en secondes
        /// </summary>
        public static int GetTimeStage { get { return (int)(System.DateTime.Now - _stageStart).TotalSeconds; } }

        /// <summary>
        /// Renvoie le temps écoulé depuis que la température de consigne est atteinte en secondes
        /// </summary>
        public static int GetTimeSetStage { get { return _stageSetPoint ? (int)(System.DateTime.Now - _stageSetTime).TotalSeconds : 0; } }

        /// <summary>
        /// Attend que la température soit stable et passe au stage suivant.
        /// Renvoie true si le test est terminé.
        /// </summary>
        /// <param name="position">Position du creuset du test</param>
        /// <param name="tare">Poids à tarer</param>
        public static bool Ready(int position, double tare, double temperature)
        {
            // Stage timing below counts from the moment the heater is first stable within this
            // stage. A crucible has finished the current stage once Weights.Length exceeds _stage
            // + 1, because Weights[0] is the start weight and Weights[k] is the weight after stage
            // k-1.
            if (IsFinished) return true;
            if (!_stageSetPoint && Heater.IsStable)
            {
                _stageSetPoint = true;
                _stageSetTime = System.DateTime.Now;
            }
            int timeAnalyse = (int)(System.DateTime.Now - _analyseStart).TotalSeconds;
            int timeSetStage = (int)(System.DateTime.Now - _stageSetTime).TotalSeconds;
            bool allReady = true;
            bool nextStage = false;
            Crucible crucible = Crucible.InPosition(_result.Crucibles, position);
            if (crucible != null)
            {
                // Uses the live reading when stable, otherwise the mean of up to the last ten
                // readings. For example, reading 52.5, tare 0.5, crucible 30 and lid 2 on a stage
                // with lids gives 20.0.
                double weight = (Balance.IsStable ? Balance.Weight : Balance.GetAverageWeight) - tare;
                weight -= crucible.WeightCrucible;
                if (GetStage.Lids) weight -= crucible.WeightLid;
                // The point arrays grow together, so index i refers to the same sample in each;
                // the purge entry stores the negation of ElrivioCom.OutPurge.
                App.ArrayAdd(ref crucible.PointWeight, weight);
                App.ArrayAdd(ref crucible.PointTime, timeAnalyse);
                App.ArrayAdd(ref crucible.PointTemperature, temperature);
                App.ArrayAdd(ref crucible.PointStability, Balance.IsStable);
                App.ArrayAdd(ref crucible.PointPurge, !ElrivioCom.OutPurge);
            }
            if (_stageSetPoint)
            {
                switch (GetStage.StageType)
                {
                    case Procedure.StageType.Preheat:
                        // Once the stage time has passed since the set point, every crucible still
                        // lacking this stage's weight takes its latest point weight.
                        if (timeSetStage > GetStage.Time)
                        {
                            foreach (Crucible item in _result.Crucibles)
                                if (item.Weights.Length <= _stage + 1)
                                    App.ArrayAdd(ref item.Weights, item.PointWeight[item.PointWeight.Length - 1]);
                            nextStage = true;
                        }
                        break;
                    case Procedure.StageType.Time:
                        // Interpolates the weight at the exact moment the stage time elapsed,
                        // between the last two points (Start plus this call guarantee two). For
                        // example, points (100 s, 10.0) and (130 s, 9.7) with x = 120 give 9.7 +
                        // 10 × 0.3 / 30 = 9.8.
                        if (crucible != null && crucible.Weights.Length <= _stage + 1 && timeSetStage > GetStage.Time)
                        {
                            double x1 = (crucible.PointTime[crucible.PointTime.Length - 2]);
                            double y1 = crucible.PointWeight[crucible.PointWeight.Length - 2];
                            double x2 = crucible.PointTime[crucible.PointTime.Length - 1];
                            double y2 = crucible.PointWeight[crucible.PointWeight.Length - 1];
                            double x = timeAnalyse - timeSetStage + GetStage.Time;
                            double y = ((x2 - x) * (y1 - y2)) / (x2 - x1) + y2;
                            App.ArrayAdd(ref crucible.Weights, y);
                            nextStage = true;
                        }
                        break;
                    case Procedure.StageType.Deviation:
                        // Needs the previous point taken after the set point, both last readings
                        // stable, and a relative loss 1 − last/previous below Deviation; 10.00
                        // then 9.99 gives 0.001. NaN is a placeholder that is overwritten when the
                        // stage completes.
                        if (crucible != null && crucible.Weights.Length <= _stage + 1 && crucible.PointTime.Length >= 2 && crucible.PointTime[crucible.PointTime.Length - 2] > timeAnalyse - timeSetStage &&
                            crucible.PointStability[crucible.PointStability.Length - 1] &&
                            crucible.PointStability[crucible.PointStability.Length - 2] &&
                            1 - crucible.PointWeight[crucible.PointWeight.Length - 1] / crucible.PointWeight[crucible.PointWeight.Length - 2] < GetStage.Deviation)
                        {
                            App.ArrayAdd(ref crucible.Weights, Double.NaN);
                            crucible.MarkStable = true;
                            nextStage = true;
                        }
                        // The liquid mark uses its own threshold and only sets a flag; it does not
                        // complete the stage.
                        if (GetStage.Liquid > 0 && crucible != null && !crucible.MarkLiquidStable && crucible.PointTime.Length >= 2 &&
                            crucible.PointTime[crucible.PointTime.Length - 2] > timeAnalyse - timeSetStage &&
                            1 - crucible.PointWeight[crucible.PointWeight.Length - 1] / crucible.PointWeight[crucible.PointWeight.Length - 2] < GetStage.Liquid)
                            crucible.MarkLiquidStable = true;
                        // A positive Time acts as a timeout: every pending crucible gets a NaN
                        // placeholder, which lets the stage complete below.
                        if (GetStage.Time > 0 && timeSetStage > GetStage.Time)
                        {
                            foreach (Crucible item in _result.Crucibles)
                                if (item.Weights.Length <= _stage + 1)
                                    App.ArrayAdd(ref item.Weights, Double.NaN);
                        }
                        break;
                    case Procedure.StageType.Stability:
                        // Same conditions as Deviation, except the test is an absolute drop
                        // between the last two points below Stability / 1000; Stability 0.5 means
                        // a drop under 0.0005.
                        if (crucible != null && crucible.Weights.Length <= _stage + 1 && crucible.PointTime.Length >= 2 && crucible.PointTime[crucible.PointTime.Length - 2] > timeAnalyse - timeSetStage &&
                            crucible.PointStability[crucible.PointStability.Length - 1] &&
                            crucible.PointStability[crucible.PointStability.Length - 2] &&
                            crucible.PointWeight[crucible.PointWeight.Length - 2] - crucible.PointWeight[crucible.PointWeight.Length - 1] < GetStage.Stability / 1000)
                        {
                            App.ArrayAdd(ref crucible.Weights, Double.NaN);
                            crucible.MarkStable = true;
                            nextStage = true;
                        }
                        if (GetStage.Liquid > 0 && crucible != null && !crucible.MarkLiquidStable && crucible.PointTime.Length >= 2 &&
                            crucible.PointTime[crucible.PointTime.Length - 2] > timeAnalyse - timeSetStage &&
                            crucible.PointWeight[crucible.PointWeight.Length - 2] - crucible.PointWeight[crucible.PointWeight.Length - 1] < GetStage.Liquid / 1000)
                            crucible.MarkLiquidStable = true;
                        if (GetStage.Time > 0 && timeSetStage > GetStage.Time)
                        {
                            foreach (Crucible item in _result.Crucibles)
                                if (item.Weights.Length <= _stage + 1)
                                    App.ArrayAdd(ref item.Weights, Double.NaN);
                        }
                        break;
                }
            }
            // The stage is complete only when every non-reference crucible has its weight; with no
            // non-reference crucibles it completes at once.
            foreach (Crucible item in _result.Crucibles)
                if (!item.IsRef && item.Weights.Length <= _stage + 1)
                {
                    allReady = false;
                    break;
                }
            if (allReady)
            {
                foreach (Crucible item in _result.Crucibles)
                    if (item.IsRef && item.Weights.Length <= _stage + 1)
                        App.ArrayAdd(ref item.Weights, item.PointWeight[item.PointWeight.Length - 1]);
                // For these two types the last stored weight of every crucible, NaN placeholders
                // included, becomes its latest point weight.
                if (GetStage.StageType == Procedure.StageType.Deviation ||
                    GetStage.StageType == Procedure.StageType.Stability)
                {
                    foreach (Crucible item in _result.Crucibles)
                        item.Weights[item.Weights.Length - 1] = item.PointWeight[item.PointWeight.Length - 1];
                }
                // A timed stage ends at the set-point moment plus its Time, for example 300 s +
                // 600 s = 900 s; otherwise it ends at the current analysis time.
                App.ArrayAdd(ref _stages, GetStage.Time > 0 ? timeAnalyse - timeSetStage + GetStage.Time : timeAnalyse);
                // The next stage starts its own clock and waits again for heater stability.
                _stageStart = System.DateTime.Now;
                _stageSetPoint = false;
                _stage++;
                foreach (Crucible item in _result.Crucibles)
                    item.MarkStable = item.MarkLiquidStable = false;
                nextStage = true;
            }
            OnCrucibleModified();
            // Recalculates without clearing, so existing results stay visible until they are
            // replaced.
            if (nextStage) CalculateResults(false);
            // Returns true when this call completed a stage, or when the test was already
            // finished.
            return allReady;
        }

        /// <summary>
        /// Sauve le résultat du test.
        /// </summary>
        public static void SaveResult(bool dump = false)
        {
            // A dump leaves the heater timer running so the test can go on; a normal save stops
            // it.
            if (!dump) _timerHeaterGraph.Change(-1, -1);
            _result.Dump = dump;
            _result.Note = dump ? "dump" : "test result";
            _result.Operator = string.Format("{0}({1})", User.Name, User.GetLevelName(User.Level));
            _result.Stages = _stages;
            _result.Serialize();
        }

        /// <summary>
        /// Sauve les creusets utiles pour l'analyse.
        /// </summary>
        public static void CruciblesSerialize()
        {
            // Saves the live crucibles so CruciblesDeserialize can restore them later.
            App.Serialize(_cruciblesFile, _result.Crucibles);
        }

        /// <summary>
        /// Lit les creusets précédents utiles pour l'analyse.
        /// </summary>
        public static void CruciblesDeserialize()
        {
            // Replaces the live crucibles with the file's content and notifies listeners.
            _result.Crucibles = (Crucible[])App.Deserialize(_cruciblesFile, typeof(Crucible[]));
            OnCrucibleModified();
        }

        /// <summary>
        /// Efface les creusets utiles pour l'analyse.
        /// </summary>
        public static void CruciblesDelete()
        {
            // File.Delete does nothing when the file is absent.
            File.Delete(_cruciblesFile);
        }
    }
}
