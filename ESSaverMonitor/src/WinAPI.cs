/*
 * Reads the active power scheme through powrprof and runs powercfg.exe to allow or forbid hybrid
 * sleep for that scheme on AC power. Success turns the native return code into a bool.
 * HybridenStandbymodusZulassen fills aktiverEnergieplan with the scheme GUID before it builds the
 * command, and a failed read stops it before any process starts.
 */
using System;

using System.Diagnostics;

using System.Runtime.InteropServices;
namespace ESSaverMonitor
{
    public class WinAPI
    {
        /// <summary>
        /// Receives the active scheme GUID from PowerGetActiveScheme and is overwritten on each
        /// read.
        /// </summary>
        Guid aktiverEnergieplan = Guid.Empty;

        /// <summary>
        /// Never assigned, so it keeps its default of 0, which is the Win32 success code.
        /// </summary>
        internal static UInt32 ERROR_SUCCESS;
        [DllImport("powrprof.dll", EntryPoint = "PowerGetActiveScheme")]
        internal static extern UInt32 PowerGetActiveScheme([In] IntPtr userRootPowerKey, [MarshalAs(UnmanagedType.LPStruct)] out Guid activePolicy);

        public static Boolean Success(UInt32 ret, String methode)
        {
            if (ret != ERROR_SUCCESS)
                return false;

            return true;
        }
        // http://msdn.microsoft.com/en-us/library/bb762270(VS.85).aspx
        // http://www.vbarchiv.net/texte/text_powerscheme.html
        private void Form1_Load(object sender, EventArgs e)
        {
            HybridenStandbymodusZulassen(true);
        }
        // http://msdn.microsoft.com/en-us/library/aa372075.aspx
        private void HybridenStandbymodusZulassen(bool hybridenStandbyModusZulassen)
        {
            if (!Success(PowerGetActiveScheme(IntPtr.Zero, out aktiverEnergieplan), "Lesen des aktiven Energieschemas"))
                return;

            ProcessStartInfo myProcess = new ProcessStartInfo();

            myProcess.CreateNoWindow = true;
            myProcess.UseShellExecute = false;
            myProcess.FileName = "powercfg.exe";
            myProcess.WindowStyle = ProcessWindowStyle.Hidden;
            // Example: passing true builds -setacvalueindex, then the GUID in its default
            // hyphenated form, then SUB_SLEEP HYBRIDSLEEP 1; false ends in 0.
            myProcess.Arguments = "-setacvalueindex " + aktiverEnergieplan.ToString() + " SUB_SLEEP HYBRIDSLEEP " + (hybridenStandbyModusZulassen ? "1" : "0");

            try
            {
                using (Process p = Process.Start(myProcess))
                {
                    // Blocks until powercfg exits; its exit code is not read, and a failure to
                    // start is only logged.
                    p.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                var errorLogger = new ErrorLogger.ErrorLogger();
                errorLogger.WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "WinAPI.HybridenStandbymodusZulassen");
            }
        }
        public bool SetPowerSchema()
        {
            bool returnValue = false;
            try
            {
                returnValue = true;
            }
            catch (Exception exError)
            {
            }
            return returnValue;
        }
    }
}
