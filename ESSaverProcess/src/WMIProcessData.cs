namespace ESSaverProcess
{
	/// <summary>One process name with its share of the CPU and the watts of that share.</summary>
	public class WMIProcessData
	{
		public WMIProcessData(string processName, double percentage, double watt)
		{
			ProcessName = processName;
			Percentage = percentage;
			Watt = watt;
		}

		/// <summary>The name as "name.exe"; also "Idle.exe" and "_Total.exe".</summary>
		public string ProcessName { get; }

		/// <summary>Percent of one processor, as WMI gives it.</summary>
		public double Percentage { get; }

		public double Watt { get; }
	}
}
