using System;
using ESSaverservice;

namespace ESSaverBase
{
	/// <summary>
	/// The idle scheme for the display: ProcessEnergyScheme switches it off and stamps SuspendTime. The display
	/// draws PowerPCMonitor watts while it is on; it is on again after TrunOnMonitor or after input.
	/// </summary>
	public class EnergySchemeMonitor
	{
		private const int MonitorOn = -1;
		private const int MonitorOff = 2;
		private static readonly EnergySchemeMonitor instance = new EnergySchemeMonitor();
		private bool displayOff;
		private DateTime offSince;
		private double totalkWhUsage;
		private DateTime lastUpdate = DateTime.Now;

		public static EnergySchemeMonitor Instance
		{
			get { return instance; }
		}

		public DateTime SuspendTime { get; private set; } = DateTime.Now;

		public double TotalkWhSaved { get; set; }

		public double CurrentWattUsage
		{
			get
			{
				Update();
				return displayOff ? 0 : ESSaverSingleton.Instance.PowerPCMonitor;
			}
		}

		/// <summary>The display's kWh since the last reset (set to 0).</summary>
		public double TotalkWhUsage
		{
			get
			{
				Update();
				return totalkWhUsage;
			}
			set
			{
				totalkWhUsage = value;
				lastUpdate = DateTime.Now;
			}
		}

		public void ProcessEnergyScheme()
		{
			TrunOFFMonitor();
			SuspendTime = DateTime.Now;
		}

		public void TrunOFFMonitor()
		{
			Update();
			SendMonitorPower(MonitorOff);
			displayOff = true;
			offSince = DateTime.Now;
		}

		public void TrunOnMonitor()
		{
			Update();
			SendMonitorPower(MonitorOn);
			displayOff = false;
		}

		private static void SendMonitorPower(int state)
		{
			User32.SendMessage((IntPtr)User32.HWND_BROADCAST, User32.WM_SYSCOMMAND, (IntPtr)User32.SC_MONITORPOWER, (IntPtr)state);
		}

		/// <summary>
		/// Adds the display's kWh since the last update. Input after the display went off (idle time shorter,
		/// by more than a second of clock skew, than the time off) has switched it on again.
		/// </summary>
		private void Update()
		{
			DateTime now = DateTime.Now;
			if (!displayOff)
				totalkWhUsage += (ESSaverSingleton.Instance.PowerPCMonitor / 1000.0) * ((now - lastUpdate).TotalSeconds / 3600);
			lastUpdate = now;
			if (displayOff && UserIdleTime.Instance.AantalSecondenSindsLaatsteInteractie + 1 < (now - offSince).TotalSeconds)
				displayOff = false;
		}
	}
}
