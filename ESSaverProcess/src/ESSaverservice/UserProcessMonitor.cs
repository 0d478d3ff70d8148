using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using ESSaverBase;
using ESSaverInfo;

namespace ESSaverservice
{
	public enum ApplicationStatus
	{
		Active,
		Suspended,
	}

	/// <summary>
	/// A top-level window of the user's, with the time it last had the focus and the seconds it has been
	/// suspended.
	/// </summary>
	public class ActiveApplication
	{
		public string ApplicationName = string.Empty;
		public IntPtr Handle;
		public ApplicationStatus Status;
		public DateTime TimeOfLastFocus;
		public DateTime SuspendedSince;
		public double SuspendedSeconds;
	}

	public class ActiveApplications
	{
		public List<ActiveApplication> ApplicationList = new List<ActiveApplication>();
	}

	/// <summary>
	/// Follows which window has the focus, and suspends the applications that have not had it for longer
	/// than the threshold (in minutes). An application that gets the focus again is active again. The
	/// monitor's own windows are left out. Update and Suspend run on a timer thread, hence the lock.
	/// </summary>
	public class UserProcessMonitor
	{
		public ActiveApplications activeApplications = new ActiveApplications();
		private readonly int threshold;

		public UserProcessMonitor(int threshold)
		{
			this.threshold = threshold;
		}

		public void Update()
		{
			IntPtr handle = User32.GetForegroundWindow();
			User32.GetWindowThreadProcessId(handle, out uint processId);
			if (handle == IntPtr.Zero || processId == Process.GetCurrentProcess().Id)
				return;
			var title = new StringBuilder(256);
			User32.GetWindowText(handle, title, title.Capacity);
			lock (activeApplications)
			{
				ActiveApplication application = activeApplications.ApplicationList.Find(a => a.Handle == handle);
				if (application == null)
				{
					application = new ActiveApplication { Handle = handle };
					activeApplications.ApplicationList.Add(application);
				}
				application.ApplicationName = title.ToString();
				if (application.Status == ApplicationStatus.Suspended)
				{
					application.SuspendedSeconds += (DateTime.Now - application.SuspendedSince).TotalSeconds;
					application.Status = ApplicationStatus.Active;
				}
				application.TimeOfLastFocus = DateTime.Now;
			}
		}

		public void Suspend()
		{
			IntPtr focused = User32.GetForegroundWindow();
			lock (activeApplications)
			{
				foreach (ActiveApplication application in activeApplications.ApplicationList)
				{
					if (application.Status == ApplicationStatus.Active && application.Handle != focused &&
						DateTime.Now - application.TimeOfLastFocus > TimeSpan.FromMinutes(threshold))
					{
						application.Status = ApplicationStatus.Suspended;
						application.SuspendedSince = DateTime.Now;
					}
				}
			}
		}

		/// <summary>
		/// The kWh saved by the suspended time of all applications, each counted at an equal share of the
		/// computer's base power (PowerPC).
		/// </summary>
		public double CalculateActiveApplicationSavings()
		{
			double seconds = 0;
			int count;
			lock (activeApplications)
			{
				count = activeApplications.ApplicationList.Count;
				foreach (ActiveApplication application in activeApplications.ApplicationList)
				{
					seconds += application.SuspendedSeconds;
					if (application.Status == ApplicationStatus.Suspended)
						seconds += (DateTime.Now - application.SuspendedSince).TotalSeconds;
				}
			}
			if (count == 0)
				return 0;
			return ESSaverFunctions.Instance.CalculateSavings(seconds, ESSaverSingleton.Instance.PowerPC / count).KWH;
		}
	}
}
