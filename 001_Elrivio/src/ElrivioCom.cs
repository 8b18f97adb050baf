using System;
using System.Windows.Forms;

namespace Elrivio
{
    // SKELETON: compile-only signatures, replaced by the real class.
    public static class ElrivioCom
    {
        public delegate void LogHandler(bool send, byte[] data);
        public static event MethodInvoker StatusUpdated;
        public static event MethodInvoker CalibrationUpdated;
        public static event LogHandler Log;
        public static bool Connect(string port) { return false; }
        public static void Disconnect() { }
        public static void SetInvoke(Control control) { }
        public static string GetMnemonic(bool send, byte[] data) { return ""; }
        public static bool Offline { get { return true; } }
        public static int Counter { get { return 0; } }
        public static string Version { get { return ""; } }
        public static bool IsVersionSupported { get { return false; } }
        public static void Alarm() { }
        public static bool Warning { get; set; }
        public static bool InAir { get { return false; } }
        public static bool InGas { get { return false; } }
        public static bool InCrucibles { get { return false; } }
        public static bool InLids { get { return false; } }
        public static bool InFurnaceClosed { get { return false; } }
        public static bool InFurnaceOpened { get { return false; } }
        public static bool InMotorHome { get { return false; } }
        public static bool InMotorMove { get { return false; } }
        public static bool OutBeep { get; set; }
        public static bool OutCover { get; set; }
        public static bool OutCushioning { get; set; }
        public static bool OutCrucibles { get; set; }
        public static bool OutLids { get; set; }
        public static bool OutFan { get; set; }
        public static bool OutOxygen { get; set; }
        public static bool OutNitrogen { get; set; }
        public static bool OutCooling { get; set; }
        public static bool OutPurge { get; set; }
        public static bool OutBlower { get; set; }
        public static int Heater { get; set; }
        public static double TRef { get { return 0; } }
        public static double TRefV { get { return 0; } }
        public static double TCouple { get { return 0; } }
        public static double TCoupleV { get { return 0; } }
        public static double TCoupleRaw { get { return 0; } }
        public static double TCoupleCoil { get { return 0; } }
        public static double TCoupleCoilV { get { return 0; } }
        public static void FurnaceOpen() { }
        public static void FurnaceClose() { }
        public static void CushioningPulse() { }
        public static int MotorPosition { get; set; }
        public static bool MotorBusy { get { return false; } }
        public static int MotorSteps { get { return 0; } }
        public static int MotorError { get { return 0; } }
        public static bool MotorPower { get; set; }
        public static int MotorCalibration { get { return 0; } }
        public static void CalibrationGet() { }
        public static void CalibrationSet(int value) { }
    }
}
