using System;
using System.Linq;
using System.Management;

namespace ESSaverWMI
{
	/// <summary>
	/// The Wi-Fi adapter (WMI MSNdis_80211_ReceivedSignalStrength). It transmits harder the weaker the signal:
	/// MinWatt at -40 dBm or better, MaxWatt at -90 dBm or worse. Each GetWIFISignalStrength counts one
	/// RefreshInterval (ms) at the watts of that signal, and as saved what it stays below MaxWatt.
	/// </summary>
	public class WMI
	{
		private const double MinWatt = 0.5;
		private const double MaxWatt = 2.0;
		private static readonly WMI instance = new WMI();

		public static WMI Instance => instance;

		public double RefreshInterval { get; set; } = 5000;

		public double CurrentWifiWattUsage { get; private set; }
		public double TotalkWhUsageWifi { get; private set; }
		public double TotalkWhSavedWifi { get; private set; }

		/// <summary>Whether a Wi-Fi adapter is connected; without one the Wi-Fi draws nothing.</summary>
		public bool WifiActive
		{
			get
			{
				bool active = Signals().Any();
				if (!active)
					CurrentWifiWattUsage = 0;
				return active;
			}
		}

		/// <summary>The signal of the first active adapter in dBm (0 without one).</summary>
		public int GetWIFISignalStrength()
		{
			int[] signals = Signals();
			if (signals.Length == 0)
				return 0;
			double weakness = Math.Max(0, Math.Min(1, (-signals[0] - 40) / 50.0));
			CurrentWifiWattUsage = MinWatt + (MaxWatt - MinWatt) * weakness;
			double hours = RefreshInterval / 3600000;
			TotalkWhUsageWifi += CurrentWifiWattUsage / 1000 * hours;
			TotalkWhSavedWifi += (MaxWatt - CurrentWifiWattUsage) / 1000 * hours;
			return signals[0];
		}

		private static int[] Signals()
		{
			using (var searcher = new ManagementObjectSearcher("root\\WMI", "SELECT Active, Ndis80211ReceivedSignalStrength FROM MSNdis_80211_ReceivedSignalStrength"))
			{
				return searcher.Get().Cast<ManagementBaseObject>().Where(a => (bool)a["Active"])
					.Select(a => Convert.ToInt32(a["Ndis80211ReceivedSignalStrength"])).ToArray();
			}
		}
	}
}
