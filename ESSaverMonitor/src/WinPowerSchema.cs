/*
 * Changes Windows power settings by running powercfg.exe as a hidden child process and waiting for
 * it to finish. CallPowerCfg maps a PowerPlanVariables value to a powercfg -change option and
 * passes it a timeout. EnableHibernate switches hibernation on or off. Both methods log any
 * exception through ErrorLogger instead of rethrowing it, and neither reads powercfg's exit code
 * or output.
 */
using System;

using System.Diagnostics;

using ErrorLogger;

namespace ESSaverMonitor
{
    public class WinPowerSchema
    {
        public void CallPowerCfg(PowerPlanVariables parameter, int timelength)
        {
            // Stays empty for any enum value without a case, which gives the argument "-change - "
            // followed by the number.
            var pwrCFGProperty = string.Empty;

            switch (parameter)
            {
                case PowerPlanVariables.monitortimeoutac:
                    pwrCFGProperty = "monitor-timeout-ac";
                    break;
                case PowerPlanVariables.monitortimeoutdc:
                    pwrCFGProperty = "monitor-timeout-dc";
                    break;
                case PowerPlanVariables.disktimeoutac:
                    pwrCFGProperty = "disk-timeout-ac";
                    break;
                case PowerPlanVariables.disktimeoutdc:
                    pwrCFGProperty = "disk-timeout-dc";
                    break;
                case PowerPlanVariables.standbytimeoutac:
                    pwrCFGProperty = "standby-timeout-ac";
                    break;
                case PowerPlanVariables.standbytimeoutdc:
                    pwrCFGProperty = "standby-timeout-dc";
                    break;
                case PowerPlanVariables.hibernatetimeoutac:
                    pwrCFGProperty = "hibernate-timeout-ac";
                    break;
                case PowerPlanVariables.hibernatetimeoutdc:
                    pwrCFGProperty = "hibernate-timeout-dc";
                    break;
            }

            // UseShellExecute must be false for CreateNoWindow to take effect.
            ProcessStartInfo myProcess = new ProcessStartInfo();

            myProcess.CreateNoWindow = true;
            myProcess.UseShellExecute = false;
            myProcess.FileName = "powercfg.exe";
            myProcess.WindowStyle = ProcessWindowStyle.Hidden;
            // Example: monitortimeoutac with timelength 10 builds "-change -monitor-timeout-ac
            // 10"; powercfg reads this value in minutes, and 0 means never.
            myProcess.Arguments = "-change -" + pwrCFGProperty + " " + timelength.ToString();
            try
            {
                using (Process p = Process.Start(myProcess))
                {
                    p.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.ErrorLogger newError = new ErrorLogger.ErrorLogger();

                // When InnerException is null it concatenates as an empty string, which leaves
                // just the method name.
                newError.WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "CallPowerCfg");
            }
        }

        public void EnableHibernate(bool onOff)
        {
            ProcessStartInfo myProcess = new ProcessStartInfo();

            myProcess.CreateNoWindow = true;
            myProcess.UseShellExecute = false;
            myProcess.FileName = "powercfg.exe";
            myProcess.WindowStyle = ProcessWindowStyle.Hidden;
            // -h on and -h off enable or disable hibernation system-wide, and powercfg needs
            // administrator rights for this.
            if (onOff == true)
            {
                myProcess.Arguments = "-h on";
            }
            else
            {
                myProcess.Arguments = "-h off";
            }
            try
            {
                using (Process p = Process.Start(myProcess))
                {
                    p.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.ErrorLogger newError = new ErrorLogger.ErrorLogger();

                newError.WriteToErrorLog(ex.Message, ex.StackTrace, ex.InnerException + "EnableHibernate");
            }
        }
    }
}
