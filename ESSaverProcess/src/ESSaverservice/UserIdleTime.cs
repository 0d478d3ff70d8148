using System;
using ESSaverBase;

namespace ESSaverservice
{
	/// <summary>
	/// The user's idle time, and the idle and display-off seconds summed over the idle periods
	/// that the monitor latches with UserWasIdle.
	/// </summary>
	public class UserIdleTime
	{
		private static readonly UserIdleTime instance = new UserIdleTime();
		private bool userWasIdle;
		private DateTime idleSince;

		public static UserIdleTime Instance
		{
			get { return instance; }
		}

		/// <summary>Seconds added when an idle period ends: from the last input to the return.</summary>
		public int TotaalIdle { get; set; }

		/// <summary>Seconds added when an idle period ends: from SuspendTime (display off) to the return.</summary>
		public int SavingsTime { get; set; }

		/// <summary>
		/// Seconds since the last keyboard or mouse input.
		/// </summary>
		public double AantalSecondenSindsLaatsteInteractie
		{
			get
			{
				var lastInput = new User32.LASTINPUTINFO();
				lastInput.cbSize = 8;
				if (!User32.GetLastInputInfo(ref lastInput))
					return 0;
				return unchecked(User32.GetTickCount() - lastInput.dwTime) / 1000.0;
			}
		}

		/// <summary>
		/// Setting it marks the start of an idle period; clearing it ends the period and adds its
		/// seconds to TotaalIdle and SavingsTime.
		/// </summary>
		public bool UserWasIdle
		{
			get { return userWasIdle; }
			set
			{
				if (value && !userWasIdle)
					idleSince = DateTime.Now.AddSeconds(-AantalSecondenSindsLaatsteInteractie);
				else if (!value && userWasIdle)
				{
					TotaalIdle += (int)(DateTime.Now - idleSince).TotalSeconds;
					SavingsTime += (int)(DateTime.Now - EnergySchemeMonitor.Instance.SuspendTime).TotalSeconds;
				}
				userWasIdle = value;
			}
		}
	}
}
