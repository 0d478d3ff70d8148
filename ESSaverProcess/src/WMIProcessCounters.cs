using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using ESSaverBase;

namespace ESSaverProcess
{
	/// <summary>
	/// The CPU use of every process (WMI Win32_PerfFormattedData_PerfProc_Process) and its watts: the CPU's
	/// watts at the load of all processes together (CPUActivity.Watt), shared out by each process's part of that load.
	/// Processes of the same name count as one.
	/// </summary>
	public class WMIProcessCounters
	{
		private static readonly WMIProcessCounters instance = new WMIProcessCounters();

		public static WMIProcessCounters Instance => instance;

		/// <summary>Hands back a new list of WMIProcessData.</summary>
		public void GetUsages(out ArrayList list)
		{
			var percentages = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
			using (var searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT Name, PercentProcessorTime FROM Win32_PerfFormattedData_PerfProc_Process"))
			{
				foreach (ManagementObject process in searcher.Get())
				{
					string name = process["Name"] + ".exe";
					percentages.TryGetValue(name, out double before);
					percentages[name] = before + Convert.ToDouble(process["PercentProcessorTime"]);
				}
			}
			double busy = 0;
			foreach (KeyValuePair<string, double> p in percentages)
				if (!IsIdleOrTotal(p.Key))
					busy += p.Value;
			double cpuWatt = CPUActivity.Watt(busy / Environment.ProcessorCount);

			list = new ArrayList();
			foreach (KeyValuePair<string, double> p in percentages)
			{
				double watt = p.Key.Equals("_Total.exe", StringComparison.OrdinalIgnoreCase) ? cpuWatt
					: IsIdleOrTotal(p.Key) || busy == 0 ? 0 : cpuWatt * p.Value / busy;
				list.Add(new WMIProcessData(p.Key, p.Value, watt));
			}
		}

		public static bool IsIdleOrTotal(string processName)
		{
			return processName.Equals("Idle.exe", StringComparison.OrdinalIgnoreCase) || processName.Equals("_Total.exe", StringComparison.OrdinalIgnoreCase);
		}
	}
}
