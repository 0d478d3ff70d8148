/*
 * Watches the current Windows session for lock and unlock events and turns them into energy-saving
 * actions. The hidden control registers its window handle for session notifications when it is
 * built, and unregisters when that handle is destroyed. A lock records the time in dtStart, logs
 * an occurrence and, depending on the WindowsKeyL setting, hibernates or turns off the monitor. An
 * unlock turns the elapsed time since dtStart into a savings figure, updates the log record and
 * runs KillProcess.
 */
using System;

using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using global::ESSaverBase;
using ESSaverProcess;



namespace ESSaverMonitor
{
	internal class SessionChangeHandler : Control
	{
		/// <summary>
		/// Flag for WTSRegisterSessionNotification asking for changes in this session only.
		/// </summary>
		private const int NotifyForThisSession = 0;

		private const int WMWTSSessionChange = 689;

		/// <summary>
		/// wParam codes of the session-change message that are acted on; all other codes are
		/// ignored.
		/// </summary>
		private const int WTS_SESSION_LOCK = 7;

		private const int WTS_SESSION_UNLOCK = 8;

		public const string WindowsLockedHibernation = "Windows Locked: Hibernation/Suspend";

		private readonly FrmMonitorMain m_parent;

		/// <summary>
		/// Set when the session locks and read on unlock to get the locked duration; before any
		/// lock it holds DateTime.MinValue.
		/// </summary>
		private DateTime dtStart;

        [DllImport("WtsApi32.dll")]
		private static extern bool WTSRegisterSessionNotification(IntPtr hWnd, [MarshalAs(UnmanagedType.U4)] int dwFlags);

		[DllImport("WtsApi32.dll")]
		private static extern bool WTSUnRegisterSessionNotification(IntPtr hWnd);

		public SessionChangeHandler(FrmMonitorMain frmMain)
		{
			this.m_parent = frmMain;
            // Reading base.Handle creates the window handle if needed, so registration has a
            // window to deliver WM_WTSSESSION_CHANGE to.
            if (!SessionChangeHandler.WTSRegisterSessionNotification(base.Handle, NotifyForThisSession))
            {
                Marshal.ThrowExceptionForHR(Marshal.GetLastWin32Error());
            }
		}

        protected override void OnHandleDestroyed(EventArgs e)
		{
            // Unregisters while the handle is still valid, before the base class finishes tearing
            // it down.
            SessionChangeHandler.WTSUnRegisterSessionNotification(base.Handle);
			base.OnHandleDestroyed(e);
		}

		protected override void WndProc(ref Message m)
		{
			// WM_WTSSESSION_CHANGE (0x2B1) carries WTS_SESSION_LOCK or WTS_SESSION_UNLOCK in
			// wParam. Every message still goes on to base.WndProc.
			if (m.Msg == WMWTSSessionChange)
			{
				int wParam = m.WParam.ToInt32();
				if (wParam != WTS_SESSION_LOCK)
				{
					if (wParam == WTS_SESSION_UNLOCK)
					{
						this.OnMachineUnlocked(EventArgs.Empty);
					}
				}
				else
				{
					this.OnMachineLocked(EventArgs.Empty);
				}
			}
			base.WndProc(ref m);
		}

		protected virtual void OnMachineLocked(EventArgs e)
		{
			this.m_parent.ShowBalloontip("Lock windows, and start energysaving.", "", false);
			this.dtStart = DateTime.Now;
			OccuranceLog log = OccuranceLog.Instance;
			log.FindAddUpdateOccuranceSQlite(WindowsLockedHibernation, 0, 0, 0, 0, false);
			ESSaverBase.ESSaverSingleton singleInstance = ESSaverBase.ESSaverSingleton.Instance;
			// Both checks read the same setting, so at most one action runs; any other value only
			// shows the tip and logs.
			if (singleInstance.WindowsKeyL == ESSaverBase.ESSaverSingleton.WindowsL.Hibernate)
            {
                Hibernate();
			}
			if (singleInstance.WindowsKeyL == ESSaverBase.ESSaverSingleton.WindowsL.TurnOffMonitor)
			{
				ESSaverBase.EnergySchemeMonitor energyMonitor = ESSaverBase.EnergySchemeMonitor.Instance;
				energyMonitor.TrunOFFMonitor();
			}
		}

		protected virtual void OnMachineUnlocked(EventArgs e)
		{
            // Example: locked at 10:00:00 and unlocked at 10:05:30 passes 330 seconds to
            // CalculateSavings along with the parent's current wattage.
            TimeSpan ts = DateTime.Now - this.dtStart;
			ESSaverInfo.ESSaverFunctions obESSaverSettings = ESSaverInfo.ESSaverFunctions.Instance;
			obESSaverSettings.CalculateSavings(ts.TotalSeconds, this.m_parent.CurrentWattUsage);
			this.m_parent.ShowBalloontip("UnLock windows, and stop energysaving.", "", false);
			OccuranceLog log = OccuranceLog.Instance;
			log.UpdateLockedRecord();
			KillProcess process = new KillProcess();
			process.Kill();
		}
        public void Hibernate()
        {
            try
            {
                ESSaverSingleton settings = ESSaverSingleton.Instance;
                // Only the exact, case-sensitive string "Hibernate" chooses hibernation; any other
                // value, null included, suspends instead. Failures are logged, not rethrown.
                if (settings.SuspendState == "Hibernate")
                {
                    Application.SetSuspendState(PowerState.Hibernate, false, false);
                }
                else
                {
                    Application.SetSuspendState(PowerState.Suspend, false, false);
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.ErrorLogger newError = new ErrorLogger.ErrorLogger();

                newError.WriteToErrorLog(ex.Message, ex.StackTrace, "ESSaver could not hybernate the system");
            }
        }

        public void Sleep()
        {
            try
            {
                Application.SetSuspendState(PowerState.Suspend, false, false);
            }
            catch (Exception ex)
            {
                ErrorLogger.ErrorLogger newError = new ErrorLogger.ErrorLogger();

                newError.WriteToErrorLog(ex.Message, ex.StackTrace, "ESSaver could not suspend the system");
            }
        }
	}

}
